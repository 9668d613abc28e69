/*
 * Holds a profit center's name, description and five header and five footer text lines for
 * receipts, all as plain string properties with no logic.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class ReceiptProfitCenter
    {
        public string Name { get; set; }
        public string HeaderLine1 { get; set; }
        public string HeaderLine2 { get; set; }
        public string HeaderLine3 { get; set; }
        public string FooterLine1 { get; set; }
        public string FooterLine2 { get; set; }
        public string FooterLine3 { get; set; }
        public string Description { get; set; }
        public string HeaderLine4 { get; set; }
        public string HeaderLine5 { get; set; }
        public string FooterLine4 { get; set; }
        public string FooterLine5 { get; set; }
    }
}
