/*
 * Holds the fourteen text ids of the order receipt's labels, numbered one apart from 9130 to 9143.
 */
namespace DalveRio.Pos.Terminal.OrderLogic.Receipts
{
    /// <summary>
    /// Text ids of the order receipt's labels, read through ITerminalIntlText.
    /// </summary>
    public static class IntlTextValue
    {
        /// <summary>
        /// TerminalIntlText.GetText hands an id unchanged, with the language, to
        /// GenericIntlTextProvider.GetText, so changing a value makes its label read a different
        /// translated text.
        /// </summary>
        public const int ORDER_RCPT_QUICK_PAY_RECEIPT = 9130;
        public const int ORDER_RCPT_TEAM = 9131;
        public const int ORDER_RCPT_ORDER_SECTION_BREAK = 9132;
        public const int ORDER_RCPT_ORDER_NO = 9133;
        public const int ORDER_RCPT_TABLE = 9134;
        public const int ORDER_RCPT_ASSOCIATED_ORDER = 9135;
        public const int ORDER_RCPT_SERVER = 9136;
        public const int ORDER_RCPT_COVERS = 9137;
        public const int ORDER_RCPT_WORKSTATION = 9138;
        public const int ORDER_RCPT_ACCOUNTS_RECEIVABLE_NO = 9139;
        public const int ORDER_RCPT_TAX_INVOICE_NO = 9140;
        public const int ORDER_RCPT_RECEIPT_NO = 9141;
        public const int ORDER_RCPT_SCM_NO = 9142;
        public const int ORDER_RCPT_ORDER_TEXT_FOR_BIG_PRINT = 9143;
    }
}
