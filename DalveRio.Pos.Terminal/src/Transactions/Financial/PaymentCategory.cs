namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Used when building PaymentType classes.
    /// </summary>
    public enum PaymentCategory
    {
        /// <summary>
        /// Used when no tender is present, but an object is instantiated.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Coupon forms of payment.
        /// </summary>
        Coupon = 0,

        /// <summary>
        /// Like a GiftCard, or LoyaltyCard.
        /// </summary>
        GenericAuthorization = 1,

        /// <summary>
        /// Generic PMS documented this way to offer a simpler Room tender option in the tender control.
        /// </summary>
        Room = 2,

        /// <summary>
        /// Generic PMS documented this way to offer any PMS p/f or PMS charge-back or room-charge method.
        /// </summary>
        Pms = 3,

        /// <summary>
        /// Legacy PMS method for room charge transfers to a guest folio.
        /// </summary>
        Folio = 4,

        /// <summary>
        /// CC tenders.
        /// </summary>
        CreditCard = 5,

        /// <summary>
        /// Pink check and EMV device backlog approvals.
        /// </summary>
        ElectronicPaymentInterface = 6,
        
        /// <summary>
        /// ACH type forms of payment.
        /// </summary>
        Diebold = 7,

        /// <summary>
        /// University Accounts.
        /// </summary>
        CampusCard = 8,

        /// <summary>
        /// Handle the charge at the end of the processing to give provider code a chance to mangle the data to their own whim.
        /// This was seen when Gift Cards were present on a standard order, but there was not enough balance to cover the
        /// charges in the sales sections like 'food and beverage'. Charge still recorded, but Gift Card balance is 0.00. In the
        /// gif card logic, this is handled by having the check closed, then checking the assigned payment tender for any balance
        /// due. Any amount still not paid is charged to the gift card. Most other tender types will control the tender action to
        /// insure there is enough balance left on the ticket. Similar to EPI.
        /// </summary>
        GiftCard = 9,

        /// <summary>
        /// ResortCard Style...
        /// Yes, the two lines of code for transaction wizard
        /// must always be out of this modul so the code can be
        /// linked to the executable and a resource dll.
        /// private ResorCardForm3 m_payControl;
        /// payControl = new ResorCardForm3(this.currentOrder, this.terminal.CurrencyOptions);
        /// </summary>
        ResortCard = 10,

        /// <summary>
        /// Loyalty Programs.
        /// </summary>
        Loyalty = 11,

        /// <summary>
        /// Wallet payments; highest category.
        /// </summary>
        Wallet = 12,
    }
}
