namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Stored as a signed byte so Unknown can be -1; values are not in declared order.
    /// </summary>
    public enum TenderClass : sbyte
    {
        /// <summary>
        /// Used when no tender is present, but an object is instantiated.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Cash forms of payment.
        /// </summary>
        General = 0,

        /// <summary>
        /// Coupon forms of payment.
        /// </summary>
        Coupon = 5,

        /// <summary>
        /// Like a GiftCard, or LoyaltyCard.
        /// </summary>
        GenericAuthorization = 3,

        /// <summary>
        /// Generic PMS documented this way to offer a simpler Room tender option in the tender control.
        /// </summary>
        Room = 1,

        /// <summary>
        /// PMS charge tenders.
        /// </summary>
        Pms = 2,

        /// <summary>
        /// Legacy PMS method for room charge transfers to a guest folio.
        /// </summary>
        Folio = 6,

        /// <summary>
        /// CC tenders.
        /// </summary>
        CreditCard = 4,

        /// <summary>
        /// Pink check and EMV device backlog approvals.
        /// </summary>
        ElectronicPaymentInterface = 10,
        
        /// <summary>
        /// ACH type forms of payment.
        /// </summary>
        Diebold = 11,
     
        /// <summary>
        /// University Accounts.
        /// </summary>
        CampusCard = 12,

        /// <summary>
        /// Gift card tenders, separate from generic authorization.
        /// </summary>
        GiftCard = 13,

        /// <summary>
        /// ResortCard Style...
        /// 
        /// Yes, the two lines of code for transaction wizard
        /// must always be out of this modul so the code can be
        /// linked to the executable and a resource dll.
        /// 
        ///     private ResorCardForm3 m_payControl;
        ///
        ///     payControl = new ResorCardForm3(this.currentOrder, this.terminal.CurrencyOptions);
        /// </summary>
        ResortCard = 15,

        /// <summary>
        /// Loyalty tenders, 14.
        /// </summary>
        Loyalty = 14,

        /// <summary>
        /// Shares 15 with ResortCard, so converting 15 back yields one name for both.
        /// </summary>
        Rtp = 15,

        CCProcessing = 7,

        RsvnTender = 8,

        CheckingInfo = 9,

        WebStoreInfo = 16,

        CustomCard = 17,
    }
}
