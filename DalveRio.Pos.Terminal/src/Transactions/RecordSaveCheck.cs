/*
 * Takes a snapshot of an Order for saving as a check record. The full constructor copies
 * identifiers from the order. It converts each amount from the order's integer units to decimal by
 * calling PenniesToDecimal with the order's currency divisor. It also adds one OpenCheckRevenue
 * for each revenue on the order. In VAT mode, service charge, gratuity and gross revenue come from
 * the charge and revenue collections; otherwise they come from the subtotal fields. CheckBytes,
 * TransactionDateTime, IsPreAuthorization, IsKitchenHold, ScheduleId, LockedByTerminalId and
 * ReprintCount are not set by either constructor and are left for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;
using log4net;

namespace DalveRio.Pos.Terminal.Transactions
{
    public class RecordSaveCheck
    {
        public RecordSaveCheck()
        {
            // Only Revenues is given a value; every other property keeps its default.
            Revenues = new List<OpenCheckRevenue>();
        }

        /// <summary>
        /// order must be non-null. Enterprise and store default to 0 when not passed.
        /// </summary>
        public RecordSaveCheck(int terminalId, LsrRequestType lsrType, ILsrTwsRequest lsrTwsRequest, Order order, int enterpriseId = 0, int storeId = 0)
        {
            EnterpriseId = enterpriseId;
            StoreId = storeId;
            TerminalId = terminalId;
            LsrType = lsrType;
            LsrTwsRequest = lsrTwsRequest;
            OrderGuid = order.UniqueId;
            CheckNumber = order.OrderNumber;
            CheckTypeId = (short)order.CheckTypeId;
            ProfitCenterId = order.ProfitCenterId;
            // A table name is used when present; otherwise the id is turned into text. For
            // example, an empty Table with TableId 12 gives "12".
            TableNumber = string.IsNullOrEmpty(order.Table) ? order.TableId.ToString() : order.Table;
            TableId = order.TableId;
            CoverCount = order.CoverCount;
            // This constructor always sets it to 0.
            SequentialOrderNumber = 0;
            OpenTerminalId = order.OpenTerminalId;
            OpenDateTime = order.OpenDateTime;
            ServerEmployeeId = order.ServerId;
            ServerPosName = order.Server;
            TeamMemberList = order.CreateFormatedTeamStringList();
            MealPeriodId = order.MealPeriodId;
            // For an order that is not a split check, SplitSeatId stays 0.
            if (order.IsSplitCheck)
            {
                SplitSeatId = order.SplitSeatId;
            }
            HasHeldItems = order.HasHoldItems;
           
            int currencyDivisor = order.CurrencyDivisor;
            // A null collection is replaced on the caller's order itself. This has to happen
            // before GrossRevenueAmount reads Revenues in VAT mode and before the loop below.
            if (order.Revenues == null) order.Revenues = new RevenueCollection();

            CheckTotal = order.set_SUBTOT_check_amt.PenniesToDecimal(currencyDivisor);
            // Gratuity and gross revenue below follow the same VAT-mode choice of source.
            ServiceChargeAmount = order.IsVatMode
                ? order.ServiceCharges.TotalChargeAmount.PenniesToDecimal(currencyDivisor)
                : order.set_SUBTOT_service_amt.PenniesToDecimal(currencyDivisor);
            GratuityAmount = order.IsVatMode
                ? order.Gratuities.TotalChargeAmount.PenniesToDecimal(currencyDivisor)
                : order.set_SUBTOT_grat_amt.PenniesToDecimal(currencyDivisor);
            DiscountAmount = order.set_SUBTOT_disc_amt.PenniesToDecimal(currencyDivisor);
            GrossRevenueAmount = order.IsVatMode
                ? order.Revenues.GrossRevenueAmount.PenniesToDecimal(currencyDivisor)
                : order.set_SUBTOT_sales_amt.PenniesToDecimal(currencyDivisor);
            // Tax adds the two tax subtotals, each converted on its own.
            TaxAmount = order.set_SUBTOT_tax_amt.PenniesToDecimal(currencyDivisor) +
                        order.set_SUBTOT_tax_amt_ti.PenniesToDecimal(currencyDivisor);
            TipAmount = order.set_SUBTOT_tip_amt.PenniesToDecimal(currencyDivisor);

            //Don't use a Linq here this could be a slow process if large number of revenue records/acces to db.
            Revenues = new List<OpenCheckRevenue>(order.Revenues.Count);

            foreach (var revenue in order.Revenues)
            {
                // Each entry repeats the order number and carries both the regular and the
                // tax-included amounts.
                Revenues.Add( new OpenCheckRevenue()
                {
                    Id = revenue.Id,
                    Group = revenue.RevenueGroup,
                    CheckNumber = order.OrderNumber,
                    GrossRevenueAmount = revenue.RevenueAmountRegular.PenniesToDecimal(currencyDivisor),
                    DiscountAmount = revenue.DiscountAmountRegular.PenniesToDecimal(currencyDivisor),
                    IsIrsAllocable = revenue.IsIRSAllocable,
                    GrossRevenueAmountTaxIncluded = revenue.RevenueAmountTaxIncluded.PenniesToDecimal(currencyDivisor),
                    DiscountAmountTaxIncluded = revenue.DiscountAmountTaxIncluded.PenniesToDecimal(currencyDivisor)
                });
            }

            // Stamped when the snapshot is built; TransactionDateTime is left unset.
            UtcUpdateDateTime = DateTime.UtcNow;
        }


        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public ILsrTwsRequest LsrTwsRequest { get; set; }
        /// <summary>
        /// The binary data of the transaction. An array of byte data
        /// representing the transaction that can be parsed later by the
        /// the Data Service.
        /// </summary>
        public byte[] CheckBytes { get; set; }
        /// <summary>
        /// The size of the transaction in bytes. Calculable from byte[] Data.
        /// </summary>
        public int CheckSize
        {
            // 0 when CheckBytes is null.
            get { return CheckBytes?.Length ?? 0; }
        }
        /// <summary>
        /// The date and time this transaction was saved.
        /// </summary>
        public DateTime TransactionDateTime { get; set; }

        public List<OpenCheckRevenue> Revenues { get; set; } 
        public int EnterpriseId { get; set; }
        public int StoreId { get; set; }
        public int CheckNumber { get; set; }
        public Guid OrderGuid { get; set; }
        public int OpenTerminalId { get; set; }
        public DateTime OpenDateTime { get; set; }
        public int MealPeriodId { get; set; }
        public Int16 CheckTypeId { get; set; }
        public int ProfitCenterId { get; set; }
        public string TableNumber { get; set; }
        public Int16 TableId { get; set; }
        public Int16 CoverCount { get; set; }
        public int SequentialOrderNumber { get; set; }
        public decimal ServiceChargeAmount { get; set; }
        public decimal GratuityAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal GrossRevenueAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal TipAmount { get; set; }
        public decimal CheckTotal { get; set; }
        public bool IsPreAuthorization { get; set; }
        public bool IsKitchenHold { get; set; }
        public int ServerEmployeeId { get; set; }
        public string ServerPosName { get; set; }
        public string TeamMemberList { get; set; }
        public DateTime UtcUpdateDateTime { get; set; }
        public byte SplitSeatId { get; set; }
        public bool HasHeldItems { get; set; }
        public long ScheduleId { get; set; }
        public int LockedByTerminalId { get; set; }
        public int ReprintCount { get; set; }
    }

    /// <summary>
    /// One revenue line of a saved check; RecordSaveCheck builds one of these for each revenue on
    /// the order.
    /// </summary>
    public class OpenCheckRevenue
    {
        public int Id { get; set; }
        public RevenueGroupType Group { get; set; }
        public int CheckNumber { get; set; }
        public decimal GrossRevenueAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public bool IsIrsAllocable { get; set; }
        public decimal GrossRevenueAmountTaxIncluded { get; set; }
        public decimal DiscountAmountTaxIncluded { get; set; }
    }
}
