namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Guest identity and loyalty figures held for a whole check.
    /// </summary>
    public class CheckLevelGuestData
    {
        /// <summary>
        /// G_cID
        /// </summary>
        public string GuestId { get; set; }
        
        /// <summary>
        /// C_cCard
        /// </summary>
        public string GuestName { get; set; }

        public string TagData { get; set; }
        public OrderLoyaltyData LoyaltyData { get; set; }

    }


    /// <summary>
    /// Loyalty balances and points held on the check. Points and amounts are integers.
    /// </summary>
    public class OrderLoyaltyData
    {
        /// <summary>
        /// CC_Datum1
        /// </summary>
        public int OriginalBalance { get; set; }

        /// <summary>
        /// CC_Datum2
        /// </summary>
        public int NewBalance { get; set; }

        /// <summary>
        /// CC_Datum3
        /// </summary>
        public int RedeemedPoints { get; set; }

        /// <summary>
        /// CC_Datum4
        /// </summary>
        public int AccruedPoints { get; set; }

        /// <summary>
        /// EligibleEarningAmount
        /// </summary>
        public int EligibleEarningAmount { get; set; }

        /// <summary>
        /// EligibleRedeemedAmount
        /// </summary>
        public int EligibleRedeemedAmount { get; set; }

        /// <summary>
        /// CC_Datum5
        /// </summary>
        public byte AccrualState { get; set; }

        /// <summary>
        /// Kept separately from AccrualState.
        /// </summary>
        public byte AccrualStatusCode { get; set; }

        /// <summary>
        /// CC_Datum6
        /// </summary>
        public int AccrualTransactionId { get; set; }
        
        /// <summary>
        /// CC_Datum7
        /// </summary>
        public byte LoyaltyType { get; set; }

        /// <summary>
        /// Byte, so at most 255.
        /// </summary>
        public byte PromotionCount { get; set; }
    }
}
