namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Map to the static values in the database that run the default account types.
    /// </summary>
    public enum PaymentAccountType : byte
    {
        /// <summary>
        /// Values are fixed database ids, not in any order; change them only with the database.
        /// </summary>
        Cash = 0,
        Room = 14,
        Pms = 17,
        GenericAuthorization = 20,
        CreditCard = 15,
        Comp = 121,
        Coupon = 23,
        GiftCard = 2,
        ResortCard = 166,
        /// <summary>
        /// Promotion headers use this account type too, though not a payment.
        /// </summary>
        PromotionHeader = 6,
        General = 1,
        CCProcessing = 3,
        GiftTender = 4,
        LoyaltyTender = 5
    }
}
