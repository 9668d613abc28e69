/*
 * Holds an open order's state as plain settable properties: financial collections, items,
 * payments, servers, order header values and receipt totals. The only logic is IsVoid, which is
 * derived from VoidId. Unlike Order, the constructor initializes nothing, so every collection
 * stays null until a caller assigns it.
 */
using System;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class OpenOrder
    {
        /// <summary>
        /// Construct with defaults set
        /// </summary>
        public OpenOrder()
        {
        }

        public Guid UniqueId { get; set; }

        #region IFinancialcollections

        public RevenueCollection Revenues { get; set; }

        public TaxCollection Taxes { get; set; }

        public GratuityCollection Gratuities { get; set; }

        /// <summary>
        /// Reuses GratuityCollection, so service charges share the gratuity element type.
        /// </summary>
        public GratuityCollection ServiceCharges { get; set; }
        public DiscountCollection Discounts { get; set; }

        #endregion IFinancialcollections

        public OrderItemCollection Items { get; set; }

        public OrderItemModifierCollection Modifiers { get; set; }

        public PaymentCollection Payments { get; set; }

        public ServerCollection Servers { get; set; }

        #region order

        public Int32 OpenTimeInSeconds { get; set; }

        /// <summary>
        /// An int here, while Order stores PrintCount as a Byte.
        /// </summary>
        public int PrintCount { get; set; }

        public int OrderNumber { get; set; }

        public int AssociatedOrderNumber { get; set; }

        public string AccountsReceivableNumber { get; set; }

        public string TaxInvoiceNumber { get; set; }

        public Int32 SequenceOrderId { get; set; }

        public string ReceiptText { get; set; }

        public int ServerId { get; set; }

        public string TimeZoneStandardName { get; set; }

        public DateTime OpenDateTime { get; set; }

        public int OpenTerminalId { get; set; }

        public int MealPeriodId { get; set; }

        public int CheckTypeId { get; set; }

        public int ProfitCenterId { get; set; }

        public bool IsConsumed { get; set; }

        public bool IsRefund { get; set; }

        public bool IsClosedRefund { get; set; }

        /// <summary>
        /// True for any positive VoidId, and zero or negative means not void. Unlike Order.IsVoid,
        /// refunds are not excluded, so a refund with a VoidId of 5 still reports void here.
        /// </summary>
        public bool IsVoid { get { return VoidId > 0; } }

        /// <summary>
        /// Drives IsVoid, so setting it above zero marks the order void.
        /// </summary>
        public int VoidId { get; set; }

        public int CoverCount { get; set; }

        /// <summary>
        /// Kept as text, whereas Order holds a numeric TableId alongside a Table label.
        /// </summary>
        public string TableNumber { get; set; }

        public bool IsIrsCharged { get; set; }

        /// <summary>
        /// These flags are independent booleans, and no combination between them is enforced.
        /// </summary>
        public bool IsVat { get; set; }

        public bool IsTaxRemoved { get; set; }

        public bool IsGratuityRemoved { get; set; }

        public bool IsServiceChargeRemoved { get; set; }

        public bool IsIrsAllocable { get; set; }

        public bool IsNoTax { get; set; }

        public bool IsPretender { get; set; }

        public int SpitId { get; set; }

        public bool IsTeamServing { get; set; }
        
        public int TeamServeringId { get; set; }

        public string TeamServiceName { get; set; }

        #endregion order

        #region IReceiptable

        /// <summary>
        /// The receipt totals are plain ints set by the caller, and none is computed from the
        /// collections above.
        /// </summary>
        public int TotalTenderAmount { get; set; }

        public int TotalDiscountAmount { get; set; }

        public int TotalTaxAmount { get; set; }

        public int TotalTipAmount { get; set; }

        public int TotalGratuityAmount { get; set; }

        public int TotalServiceChargeAmount { get; set; }

        public int TotalRoundAmount { get; set; }

        public int CashierId { get; set; }

        public string CashierName { get; set; }

        public int ClosedTerminalId { get; set; }

        public int CashDrawerNumber { get; set; }

        public string TagData { get; set; }

        public int CountOfTaxTenders { get; set; }
        public bool IsAllocated { get; set; }

        #endregion IReceiptable
    }
}
