using System;
using System.Collections.Generic;
using System.Linq;

using DalveRio.Pos.Utilities;
using DalveRio.Pos.Terminal.Transactions.Financial.ProportionalPayments;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// A financial transaction for a full check. Amounts are integers in the smallest currency
    /// unit, scaled by CurrencyDivisor.
    /// </summary>
    public class Order : IFinancialTransaction
    {
        /// <summary>
        /// The max number of items allowed on a single def_order
        /// </summary>
        public const int MAX_ITEM_COUNT = 1500;

        /// <summary>
        /// The max check total. Taken as 2 billion.
        /// </summary>
        public const int MAX_CHECK_TOTAL = 2000000000;

        private int _seatId;
        /// <summary>
        /// Defaults to 100, meaning two decimal places, until EnterpriseDecimalDigits is set.
        /// </summary>
        private int _currencyDivisor = 100;
        private byte _splitSeatId;
        private byte _enterpriseDecimalDigits;

        /// <summary>
        /// Construct with defaults set
        /// </summary>
        public Order()
        {
            Discounts = new DiscountCollection();
            Revenues = new RevenueCollection();
            Taxes = new TaxCollection();
            Gratuities = new GratuityCollection();
            ServiceCharges = new GratuityCollection();
            EmployeeTipGratuities = new List<EmployeeTipGratuity>(1);
            Items = new OrderItemCollection();
            Payments = new PaymentCollection();
            PreAuthorizations = new OrderCollection<PaymentPreAuthorization>();
            Servers = new ServerCollection();
            Packages = new OrderPackageCollection();
            // Seats run from 1 to 25, so the backing field starts at the lowest valid seat.
            _seatId = 1;
        }

        #region Financial Transaction

        #region Object

        public override string ToString()
        {
            return string.Format("ORDER: {0}, UUID {1}, Total: {2}", OrderNumber, UniqueId, set_SUBTOT_check_amt);
        }

        /// <summary>
        /// Hashes the same fields that Equals compares, so equal orders hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return unchecked((OrderNumber * 397) ^ UniqueId.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            Order order = obj as Order;
            if (order == null)
            {
                return false;
            }

            // Two orders are equal only when both OrderNumber and UniqueId match.
            return OrderNumber == order.OrderNumber &&
                   UniqueId == order.UniqueId;
        }
        #endregion Object

        #region IFinancialTransaction

        public Guid? TransactionId { 
            
            get
            {
                return UniqueId;
            } set
            {
                // Assigning null is ignored, so the current UniqueId stays. The getter never
                // returns null.
                if (value == null)
                {
                    return;
                }

                UniqueId = (Guid)value;
            } 
        }

        public int TerminalId { get; set; }

        public LsrRequestType LsrType { get; set; }

        public byte[] LsrData { get; set; }

        #endregion IFinancialTransaction

        public RevenueCollection Revenues { get; set; }

        public TaxCollection Taxes { get; set; }

        /// <summary>
        /// Returns the taxable basis in currency units, not minor units. It returns 0 when the tax
        /// id is not on the order.
        /// </summary>
        public double GetTaxableBasisByTaxId(Int32 taxId)
        {
            Tax tax = Taxes.FirstOrDefault(t => t.Id == taxId);
            if (tax == null)
            {
                return 0;
            }

            // In VAT mode the basis is rebuilt from each gratuity, service charge and item, then
            // rounded to the enterprise decimal places. Otherwise the stored total is only
            // rescaled, for example 1234 with divisor 100 gives 12.34.
            if (IsVatMode)
            {
                double amount = 0;
                Gratuities.ForEach(g => amount += (g.GetFiscalTaxBasisByTaxId(this, taxId)));
                ServiceCharges.ForEach(s => amount += s.GetFiscalTaxBasisByTaxId(this, taxId));

                Items.ForEach(i => amount += i.GetFiscalTaxBasisByTaxId(this, taxId));
                return Math.Round(amount, EnterpriseDecimalDigits);
            }
            
            return (double)MoneyTools.PenniesToDecimal(tax.TotalBasisAmount, CurrencyDivisor);
        }

        #region properties

        #region gratuity

        /// <summary>
        /// The open gratuity calculation for the open order
        /// </summary>
        public Gratuity OpenGratuity { get; set; }

        /// <summary>
        /// The open gratuity rate (percent) when this was calculated
        /// </summary>
        public int OpenGratuityPercent { get; set; }

        /// <summary>
        /// The open gratuity amount when this was calculated
        /// </summary>
        public int OpenGratuityAmount { get; set; }

        #endregion gratuity

        #region service charge

        /// <summary>
        /// The open service charge calculation for the open order
        /// </summary>
        public Gratuity OpenServiceCharge { get; set; }

        /// <summary>
        /// The open service charge rate (percent) when this was calculated
        /// </summary>
        public int OpenServiceChargePercent { get; set; }

        /// <summary>
        /// The open service charge amount when this was calculated
        /// </summary>
        public int OpenServiceChargeAmount { get; set; }

        #endregion service charge
        
        /// <summary>
        /// The gratuity calculation for what will be tendered.
        /// </summary>
        public Gratuity TenderGratuity { get; set; }
        
        public GratuityCollection ServiceCharges { get; set; }

        public GratuityCollection Gratuities { get; set; }

        public List<EmployeeTipGratuity> EmployeeTipGratuities { get; set; }

        /// <summary>
        /// Returns the existing entry for this employee, or adds one, so each employee id appears
        /// at most once.
        /// </summary>
        public EmployeeTipGratuity FindEmpTipGratElseAdd(Int32 allocatedEmpId)
        {
            EmployeeTipGratuity empTipGratuity =
                EmployeeTipGratuities.FirstOrDefault(e => e.EmployeeId == allocatedEmpId);

            if (empTipGratuity == null)
            {
                empTipGratuity = new EmployeeTipGratuity { EmployeeId = allocatedEmpId };
                EmployeeTipGratuities.Add(empTipGratuity);
            }

            return empTipGratuity;
        }

        public DiscountCollection Discounts { get; set; }

        /// <summary>
        /// This method will combine of all of the order items, check, and servers discounts
        /// so that the user will see an aggregate of all the discounts in one section in
        /// the check detail screen.
        /// </summary>
        public List<FinancialBase> GetAllDiscountsApplied()
        {
            // A shortcut: when no revenue carries a discount, the order and item discounts are not
            // scanned at all.
            if (Revenues.All(r => r.TotalDiscountAmount == 0))
            {
                return new FinancialCollection<FinancialBase>();
            }

            // Discounts with the same id are merged into one entry by adding their amounts. For
            // example, ids 5, 5 and 7 with amounts 100, 50 and 20 give {5: 150, 7: 20}.
            var allDiscounts = new Dictionary<Int32, FinancialBase>();
            foreach (var discount in Discounts)
            {
                if (!allDiscounts.ContainsKey(discount.Id))
                {
                    allDiscounts.Add(discount.Id,
                        new FinancialBase(FinancialTypes.Discount, discount.Id, discount.TotalAmount));
                }
                else
                {
                    allDiscounts[discount.Id].Amount += discount.TotalAmount;
                }
            }

            foreach (var item in Items)
            {
                foreach (var discount in item.Discounts)
                {
                    if (!allDiscounts.ContainsKey(discount.Id))
                    {
                        allDiscounts.Add(discount.Id,
                            new FinancialBase(FinancialTypes.Discount, discount.Id, discount.TotalAmount));
                    }
                    else
                    {
                        allDiscounts[discount.Id].Amount += discount.TotalAmount;
                    }
                }
            }

            return allDiscounts.Values.ToList();
        }

        public OrderItemCollection Items { get; set; }

        public PaymentCollection Payments { get; set; }

        public OrderPackageCollection Packages { get; set; }

        public FiscalData FiscalData { get; set; }

        /// <summary>
        /// Counts as applied when there is any payment, or a nonzero subtotal tip even with no
        /// payments.
        /// </summary>
        public bool ArePaymentsApplied { get { return Payments.Count > 0 || set_SUBTOT_tip_amt != 0; } }

        public OrderCollection<PaymentPreAuthorization> PreAuthorizations { get; set; }

        #region Sever

        public ServerCollection Servers { get; set; }

        /// <summary>
        /// Produces ids wrapped in slashes, for example servers 12 and 34 give "/12/34/". With no
        /// servers the result is just "/".
        /// </summary>
        public string CreateFormatedTeamStringList()
        {
            //SERVERS||9999/9999/
            var serverIds = "/";
            foreach (var server in Servers)
            {
                serverIds += string.Format("{0}/", server.Id);
            }

            return serverIds;
        }

        /// <summary>
        /// Reverses CreateFormatedTeamStringList. A null or empty input gives an empty list.
        /// </summary>
        public static List<int> ReadFormatedTeamStringList(string data)
        {
            var ids = new List<int>();

            if (string.IsNullOrEmpty(data))
            {
                return ids;
            }

            //remove staring and ending /
            data = data.Trim(new[] {'/'});
            // Double slashes produce empty parts, and those fail to parse.
            var idStrings = data.Split(new[] {'/'});

            try
            {
                foreach (var idString in idStrings)
                {
                    ids.Add(int.Parse(idString));
                }

                return ids;
            }
            catch
            {
                return ids;
            }
        }
        #endregion

        public Guid UniqueId { get; set; }

        public byte EnterpriseDecimalDigits
        {
            get { return _enterpriseDecimalDigits; }
            set
            {
                _enterpriseDecimalDigits = value;
                // Keeps the divisor in step with the digits, for example 3 digits gives 1000. The
                // cast truncates the double result.
                _currencyDivisor = (int)Math.Pow(10, value);
            }
        }

        public int CurrencyDivisor => _currencyDivisor;

        public string AccountsReceivableNumber { get; set; }

        public string TaxInvoiceNumber { get; set; }

        public string OrderReceiptNumber { get; set; }

        public GuestInfo GuestInfo { get; set; }

        public OrderLoyaltyData LoyaltyData { get; set; }

        public OrderDeliveryInfo DeliveryInfo { get; set; }

        public long set_SUBTOT_check_amt { get { return SUBTOT_check_amt; } set { SUBTOT_check_amt = value; } }

        public long set_SUBTOT_sales_amt { get { return SUBTOT_sales_amt; } set { SUBTOT_sales_amt = value; } }

        public long set_SUBTOT_disc_amt { get { return SUBTOT_disc_amt; } set { SUBTOT_disc_amt = value; } }

        public long set_SUBTOT_disc_amt_net { get { return SUBTOT_disc_amt_net; } set { SUBTOT_disc_amt_net = value; } }

        public long set_SUBTOT_tax_amt { get { return SUBTOT_tax_amt; } set { SUBTOT_tax_amt = value; } }

        public long set_SUBTOT_tax_amt_ti { get { return SUBTOT_tax_amt_ti; } set { SUBTOT_tax_amt_ti = value; } }

        public long set_SUBTOT_grat_amt { get { return SUBTOT_grat_amt; } set { SUBTOT_grat_amt = value; } }

        public long set_SUBTOT_service_amt { get { return SUBTOT_service_amt; } set { SUBTOT_service_amt = value; } }

        public long set_SUBTOT_tip_amt { get { return SUBTOT_tip_amt; } set { SUBTOT_tip_amt = value; } }

        public int SubtotalRoundAmount { get; set; }

        public long set_SUBTOT_tender_amt { get { return SUBTOT_tender_amt; } set { SUBTOT_tender_amt = value; } }

        public long set_SUBTOT_preauth_total_amt { get { return SUBTOT_preauth_total_amt; } set { SUBTOT_preauth_total_amt = value; } }

        public long set_SUBTOT_preauth_tip_amt { get { return SUBTOT_preauth_tip_amt; } set { SUBTOT_preauth_tip_amt = value; } }

        public long set_SUBTOT_split_amt { get; set; }

        public long set_SUBTOT_restricted_amt { get; set; }

        public long set_SUBTOT_restricted_tax_amt { get; set; }

        public long set_SUBTOT_gratsrc_tax_amt { get; set; }

        public long set_SUBTOT_split_tender_amt { get; set; }

        public long set_SUBTOT_split_tender_max { get; set; }

        // The subtotals themselves, under the names the calculator writes; each set_SUBTOT_x
        // above reads and writes SUBTOT_x. They are fields because a property SUBTOT_x would
        // reserve the name set_SUBTOT_x.
        public long SUBTOT_check_amt, SUBTOT_sales_amt, SUBTOT_disc_amt, SUBTOT_disc_amt_net, SUBTOT_tax_amt, SUBTOT_tax_amt_ti,
            SUBTOT_grat_amt, SUBTOT_service_amt, SUBTOT_tip_amt, SUBTOT_tender_amt, SUBTOT_preauth_total_amt, SUBTOT_preauth_tip_amt;

        public int OpenTipAmount { get; set; }

        /// <summary>
        /// Provides all of the receipt leaded/trailed information for this order.
        /// </summary>
        public bool HasReceiptInfo { get; set; }

        /// <summary>
        /// This order's property on receipt information for the profit center this check is associated with.
        /// </summary>
        public ReceiptProfitCenter ProfitCenter { get; set; }

        /// <summary>
        /// Receipt: This order's server name at time of closing if not global currency.
        /// </summary>
        public string Server { get; set; }

        /// <summary>
        /// Receipt: This order's cashier name at time of closing if not global currency.
        /// </summary>
        public string Cashier { get; set; }

        /// <summary>
        /// Receipt: This order's checktype name if configured, and available on receipt.
        /// </summary>
        public string CheckType { get; set; }

        /// <summary>
        /// If the check has been opened this is the amount of time in seconds between open and close. Note: 
        /// having this time be in seconds will limit the amount of time two users can spend on a check to
        /// about 68 years.
        /// </summary>
        public int OpenTimeInSeconds { get; set; }

        /// <summary>
        /// The number of times this def_order has been printed
        /// </summary>
        public Byte PrintCount { get; set; }

        /// <summary>
        /// The number of the def_order at open, and used for receipt/ui/data
        /// </summary>
        public int OrderNumber { get; set; }

        /// <summary>
        /// The associated def_order number for this def_order as a receipt record.
        /// </summary>
        public Int32 AssociatedOrderNumber { get; set; }

        /// <summary>
        /// The sequence number of this def_order from the perspective of the server and work period. This order 
        /// shows up in lists when the other def_order are consumed.
        /// </summary>
        public Int32 SequenceOrderId { get; set; }

        /// <summary>
        /// On closed def_order, this is the receipt for this def_order.
        /// </summary>
        public string ReceiptText { get; set; }

        public OrderStatus Status { get; set; }

        /// <summary>
        /// The owner of this def_order at open was this server id. Note this isn't the "owner"
        /// of the record.
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// The TimeZoneStandardName by which datetimes are offset
        /// </summary>
        public string TimeZoneStandardName { get; set; }

        /// <summary>
        /// The date and time the def_order was opened (utc).
        /// </summary>
        public DateTime OpenUtcDateTime { get; set; }

        /// <summary>
        /// The date and time of this def_order in the point of view of the server.
        /// </summary>
        public DateTime OpenDateTime { get; set; }

        /// <summary>
        /// Note: this is included to support IFinancialTransaction, and the transaction date
        /// is synonmous with the Closed date time of the order.
        /// </summary>
        public DateTime TransactionDateTime
        {
            get { return ClosedDateTime; }
            set { ClosedDateTime = value; }
        }

        /// <summary>
        /// The date and time the def_order was closed (utc).
        /// </summary>
        public DateTime ClosedUtcDateTime { get; set; }

        /// <summary>
        /// The closed date time in point of time of the server.
        /// </summary>
        public DateTime ClosedDateTime { get; set; }

        /// <summary>
        /// Returns whether or not the order is still considered open.
        /// </summary>
        public bool IsOpenCheck { get { return Status == OrderStatus.Open; } }

        /// <summary>
        /// The terminal where this def_order was started.
        /// </summary>
        public int OpenTerminalId { get; set; }

        /// <summary>
        /// The meal period id (or 0) of this def_order
        /// </summary>
        public int MealPeriodId { get; set; }

        /// <summary>
        /// The check type of this order
        /// </summary>
        public int CheckTypeId { get; set; }

        public byte PriceLevelId { get; set; }
        /// <summary>
        /// The profit center id (or 0) of this def_order
        /// </summary>
        public int ProfitCenterId { get; set; }

        public bool IsConsumed { get; set; }

        public bool IsRefund { get; set; }

        public bool IsReopened { get; set; }

        public bool IsClosedRefund { get; set; }

        /// <summary>
        /// Derived from pre-authorizations and independent of the settable IsPretender flag.
        /// </summary>
        public bool IsPreTender { get { return PreAuthorizations.Count > 0; } }

        /// <summary>
        /// A refund is never reported as void, even when VoidId is set.
        /// </summary>
        public bool IsVoid { get { return VoidId > 0 && !IsRefund; } }

        /// <summary>
        /// If this def_order is void, then the def_order number of the replacement record
        /// for this one as a reason.
        /// </summary>
        public int VoidId { get; set; }

        /// <summary>
        /// The number of covers/guests served per this def_order.
        /// </summary>
        public Int16 CoverCount { get; set; }

        /// <summary>
        /// The table number associated with this order
        /// </summary>
        public Int16 TableId { get; set; }

        /// <summary>
        /// Tracs the Table label string value associated with the table
        /// </summary>
        public string Table { get; set; }

        /// <summary>
        /// Indicates whether the order has a custom table Id or not
        /// </summary>
        public bool IsTableCheckLabel { get; set; }

        /// <summary>
        /// If the order has received an irs charged
        /// </summary>
        public bool IsIRSCharged { get; set; }

        /// <summary>
        /// If the order has Tax Removed
        /// </summary>
        public bool IsTaxRemoved { get; set; }

        /// <summary>
        /// If gratuities have been removed from the check
        /// </summary>
        public bool IsGratuityRemoved { get; set; }

        /// <summary>
        /// If service charges have been removed from the check.
        /// </summary>
        public bool IsServiceChargeRemoved { get; set; }

        /// <summary>
        /// If the order can be allocated by irs
        /// </summary>
        public bool IsIRSAllocable { get; set; }
        
        /// <summary>
        /// Is this order recalled as a pretender?
        /// </summary>
        public bool IsPretender { get; set; }

        /// <summary>
        /// The spid def_order the current def_order is linked to. if any
        /// </summary>
        public int SpitId { get; set; }

        /// <summary>
        /// Indicates if the order should report team servers
        /// </summary>
        public bool IsTeamServing { get; set; }

        public bool IsSplitCheck { get; set; }

        public bool IsTrainingMode { get; set; }

        /// <summary>
        /// The team id associated w/ the order
        /// </summary>
        public int TeamId { get; set; }
        /// <summary>
        /// The team name associated w/ the order
        /// </summary>
        public string TeamName { get; set; }
        #endregion properties

        #region IReceiptable

        /// <summary>
        /// The cashier id that closed this def_order. (0 while open).
        /// </summary>
        public int CashierId { get; set; }

        /// <summary>
        /// The cashier id that closed this order
        /// </summary>
        public string CashierName { get; set; }

        /// <summary>
        /// The terminal where this def_order was closed.
        /// </summary>
        public int ClosedTerminalId { get; set; }

        /// <summary>
        /// This is an unused value... as of 2011-01-11, this value
        /// would be better merged into a more informative container.
        /// </summary>
        public int CashDrawerNumber { get; set; }

        /// <summary>
        /// Open data as to where this check was reopened from (i.e. Reopened from check 123)!
        /// </summary>
        public string TagData { get; set; }


        public int CountOfTaxTenders { get; set; }

        public bool IsAllocated { get; set; }
        #endregion IReceiptable
        
        public CheckOriginationType OpenSourceType { get; set; }
        
        public CheckOriginationType ClosedSourceType { get; set; }

        public Int32 CompTenderId { get; set; }

        public Int64 CompTenderAmount { get; set; }

        public Int32 RestrictedTaxAmount { get; set; }

        public Int32 TotalPreauthAmount { get; set; }

        public bool IsVatMode { get; set; }

        public bool IsMandarinVatMode { get; set; }

        /// <summary>
        /// Splits an amount evenly across servers. The remainder goes one unit each to the lowest
        /// indexes, so the shares add back to the amount.
        /// </summary>
        public int ServerSplitAmount(int amount, int serverIndex)
        {
            // Returns 0 when there are no servers or the index is past the end. A negative index
            // is not caught here.
            if (Servers == null || Servers.Count == 0 || serverIndex > (Servers.Count - 1))
            {
                return 0;
            }

            int serverSplit  = amount / Servers.Count;
            int serverRemain = amount % Servers.Count;

            // For example, 10 split across 3 servers gives 4, 3 and 3, and -10 gives -4, -3 and
            // -3. The remainder carries the sign of the amount, so refunds split the same way.
            return serverSplit + ( Math.Abs(serverRemain) >= (serverIndex + 1) ? serverRemain >= 0 ? 1 : -1 : 0 );
        }

        public Int16 CourseId { get; set; }

        public Byte SplitAllItemsCount { get; set; }
        /// <summary>
        /// Indicates the amount of the split payment
        /// </summary>
        public Int32 SplitPaymentAmount { get; set; }

        /// <summary>
        /// Indicates the maximum size of the split payment.
        /// </summary>
        public Int32 SplitPaymentMaximum { get; set; }

        /// <summary>
        /// The pass count on the order.
        /// </summary>
        public Byte PassCount { get; set; }

        public int SeatId
        {
            get
            {
                return _seatId;
            }
            set
            {
                // Values outside 1 to 25 are quietly reset to 1 instead of being rejected.
                _seatId = value < 1 || value > 25 ? 1 : value;
            }
        }

        public byte SplitSeatId
        {
            get
            {
                return _splitSeatId;
            }
            set
            {
                // Same rule as SeatId. Since the type is byte, 0 also resets to 1.
                _splitSeatId = value < 1 || value > 25 ? (byte)1 : value;
            }
        }

        public Int32 CashTenderRoundAmount { get; set; }

        public bool IsMultiDiscountSupport { get; set; }

        public bool IsFiscalPosted { get; set; }

        public bool HasHoldItems { get; set; }

        public SystemFiscalError FiscalError { get; set; }

        public Int16 KpIndexSeed { get; set; }

        /// <summary>
        /// Normalize the positive or negative final value of the order.
        /// </summary>
        public void NegateQuantitiesOnRefund()
        {
            if (!IsRefund)
            {
                return;
            }

            // Flips only the component fields. Totals such as TotalGrossRevenueAmount are assumed
            // to be derived from them and follow.
            Revenues.ForEach(r =>
            {
                r.DiscountAmountRegular *= -1;
                r.DiscountAmountTaxIncluded *= -1;
                r.RevenueAmountRegular *= -1;
                r.RevenueAmountTaxIncluded *= -1;
                r.RevenueTaxAmountRegular *= -1;
                r.RevenueTaxAmountTaxIncluded *= -1;
            });

            Taxes.ForEach(t =>
            {
                t.BasisAmount *= -1;
                t.BasisAmountTaxIncluded *= -1;
                t.CompoundAmount *= -1;
                t.DiscountAmount *= -1;
                t.GratuityAmount *= -1;
                t.ServiceChargeAmount *= -1;
                t.TaxAmount *= -1;
                t.TaxAmountTaxIncluded *= -1;
            });

            // Gratuities, service charges and discounts are not negated here.
            Payments.ForEach(p =>
            {
                p.BreakageAmount *= -1;
                p.ChangeAmount *= -1;
                p.CurrencyAmount *= -1;
                p.PaymentAmount *= -1;
                p.TipAmount *= -1;
            });

            SubtotalRoundAmount *= -1;
        }

        /// <summary>
        /// If and only if revenues, taxes, gratuities, etc. sum to the same as the summation of payment, then this method return true, otherwise false.
        /// This is only for CLOSED ORDERS with payment.
        /// </summary>
        public bool ValidatePaymentsToFinancialCollections()
        {
            // Net payment, which is the amount paid less tip, change and breakage, must exactly
            // equal net revenue plus gratuities, service charges, taxes and rounding.
            return Payments.Sum(p => p.PaymentAmount - p.TipAmount - p.ChangeAmount - p.BreakageAmount) ==
                   Revenues.Sum(r => r.TotalGrossRevenueAmount - r.TotalDiscountAmount) +
                   Gratuities.Sum(g => g.Amount) +
                   ServiceCharges.Sum(s => s.Amount) +
                   Taxes.Sum(t => t.TotalTaxAmount) +
                   SubtotalRoundAmount;
        }

        /// <summary>
        /// Joins the terminal id to the last four digits of the check number, zero padded. For
        /// example, terminal 3 and check 42 give 30042, and check 123456 keeps only 3456.
        /// </summary>
        public static int FormatOrderNumber(int openTerminalId, int checkNumber)
        {
            var terminalNumberString = checkNumber.ToString().PadLeft(4, '0');
            // Throws OverflowException if the joined digits go past Int32.MaxValue.
            return int.Parse(string.Format("{0}{1}", openTerminalId, terminalNumberString.Substring(terminalNumberString.Length - 4)));
        }

        public List<OrderItem> GetAllHeldKitchenItems()
        {
            return Items.Where(i => i.IsKitchenHeld).ToList();
        }

        /// <summary>
        /// Extracts the bin data from an order.
        /// </summary>
        /// <returns></returns>
        public BinData GetBinData()
        {
            var binData = new BinData();
            //revenues
            foreach (var revenue in Revenues)
            {
                var revenueTotal = revenue.TotalGrossRevenueAmount;
                var revenueDiscount = revenue.TotalDiscountAmount;
                // Zero amounts are left out, so each bin lists only ids with activity.
                if (revenueTotal != 0)
                {
                    binData.Revenues.Add(new BinDataObject(revenue.Id, MoneyTools.PenniesToDecimal(revenueTotal, CurrencyDivisor)));
                }

                if (revenueDiscount != 0)
                {
                    binData.Discounts.Add(new BinDataObject(revenue.Id, MoneyTools.PenniesToDecimal(revenueDiscount, CurrencyDivisor)));
                }

                if (revenue.RevenueTaxAmountRegular != 0)
                {
                    binData.RevenueTaxAmounts.Add(new BinDataObject(revenue.Id, MoneyTools.PenniesToDecimal(revenue.RevenueTaxAmountRegular, CurrencyDivisor)));
                }

                if (revenue.RevenueTaxAmountTaxIncluded != 0)
                {
                    binData.RevenuesTaxIncludedAmounts.Add(new BinDataObject(revenue.Id, MoneyTools.PenniesToDecimal(revenue.RevenueTaxAmountTaxIncluded, CurrencyDivisor)));
                }
            }

            //taxes
            foreach (var tax in Taxes)
            {
                var taxTotal = tax.TotalTaxAmount;
                if (taxTotal != 0)
                {
                    binData.Taxes.Add(new BinDataObject(tax.Id, MoneyTools.PenniesToDecimal(taxTotal, CurrencyDivisor)));
                }
            }
            //gratuities
            foreach (var gratuity in Gratuities)
            {
                var gratuityTotal = gratuity.Amount;
                if (gratuityTotal != 0)
                {
                    binData.Gratuities.Add(new BinDataObject(gratuity.Id, MoneyTools.PenniesToDecimal(gratuityTotal, CurrencyDivisor)));
                }

                var gratuityTax = gratuity.Taxes.Sum(t => t.TaxAmount);
                if (gratuityTax != 0)
                {
                    // EntityTaxData.TaxAmount is already in currency units, so it is only cast.
                    binData.GratuityTaxes.Add(new BinDataObject(gratuity.Id, (decimal)gratuityTax));
                }
            }
            //service charges
            foreach (var serviceCharge in ServiceCharges)
            {
                var gratuityTotal = serviceCharge.Amount;
                if (gratuityTotal != 0)
                {
                    binData.ServiceCharges.Add(new BinDataObject(serviceCharge.Id, MoneyTools.PenniesToDecimal(gratuityTotal, CurrencyDivisor)));
                }

                var gratuityTax = serviceCharge.Taxes.Sum(t => t.TaxAmount);
                if (gratuityTax != 0)
                {
                    // Already in currency units, the same as gratuity taxes.
                    binData.ServiceChargeTaxes.Add(new BinDataObject(serviceCharge.Id, (decimal)gratuityTax));
                }
            }

            return binData;
        }

        #endregion Financial Transaction
    }
}
