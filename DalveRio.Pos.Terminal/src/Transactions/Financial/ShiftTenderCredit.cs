namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// This class represents TillAuditCredit on DalveRio network
    /// </summary>
    public class ShiftTenderCredit
    {
        /// <summary>
        /// Credit quantity and amount for one tender Id.
        /// </summary>
        public int Id { get; set; }
        public int Quantity { get; set; }
        public int CreditAmount { get; set; }
    }
}
