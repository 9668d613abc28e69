/*
 * Extra check identifier kinds, from None (0) through TerminalOrderNumber (6), each with an
 * explicit value.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public enum AdditionalCheckIdType
    {
        None = 0,
        AccountReceivableNumber = 1,
        TaxInvoiceNumber = 2,
        OrderReceiptNumber = 3,
        StoreOrderNumber = 4,
        ProfitCenterOrderNumber = 5,
        TerminalOrderNumber = 6
    };
}
