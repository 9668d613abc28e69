/*
 * Adds a server's shift figures to the shared shift record: closed checks and covers as shorts,
 * then revenue, tax, discount and refund amounts, and tip and gratuity amounts split into
 * declared, accumulated, carried over, paid, non-payable and transferred in or out.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class LsrProviderServerShift : LsrProviderShift
    {
        public int DiscountAmount { get; set; }

        public int EmployeeId { get; set; }

        public short NumberOfClosedChecks { get; set; }

        public short NumberOfCovers { get; set; }

        public int GrossRevenueAmount { get; set; }

        public int TaxAmount { get; set; }

        public int RefundAmount { get; set; }

        public int DeclaredTipAmount { get; set; }

        public int AccumulatedGratuityAmount { get; set; }

        public int CarryOverGratuityAmount { get; set; }

        public int NonPayableGratuityAmount { get; set; }

        public int PaidGratuitiesAmount { get; set; }

        public int AccumulatedTipAmount { get; set; }

        public int CarryOverTipAmount { get; set; }

        public int PaidTipAmount { get; set; }

        public int GratTransferInAmount { get; set; }

        public int GratTransferOutAmount { get; set; }
    }
}
