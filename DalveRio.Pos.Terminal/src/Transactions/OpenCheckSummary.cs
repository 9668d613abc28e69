/*
 * Flattens a financial Order into an open check summary: ids, check number, profit center, open
 * time and terminal, the subtotal amounts converted to decimal, server and team member ids, meal
 * period, split seat and a held-item flag, stamped with the current UTC time. SaveCheckSummary
 * extends it with check bytes and terminal ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalveRio.Pos.Terminal.Transactions
{
    public class OpenCheckSummary
    {
        public OpenCheckSummary()
        {
            // Capacity 8 is only a preallocation hint.
            TeamMemberIds = new List<int>(8);
        }

        /// <summary>
        /// Enterprise and store ids default to 0 through the chained constructor.
        /// </summary>
        public OpenCheckSummary(Transactions.Financial.Order order)
            : this(order, 0, 0)
        {
            UtcUpdateDateTime = DateTime.UtcNow;
        }

        /// <summary>
        /// TableName, TableNumber, CoverCount, IsPreAuthorization and ScheduleId are not copied
        /// from the order and stay at their defaults (null, 0, false).
        /// </summary>
        public OpenCheckSummary(Transactions.Financial.Order order, int enterpriseId, int storeId)
        {
            EnterpriseId = enterpriseId;
            StoreId = storeId;

            OrderGuid = order.UniqueId;
            CheckNumber = order.OrderNumber;
            // CheckTotal and GrossRevenueAmount below both come from SUBTOT_check_amt, so the two
            // are equal after construction.
            CheckTotal = (decimal)order.SUBTOT_check_amt;
            CheckTypeId = (short)order.CheckTypeId;
            ProfitCenterId = order.ProfitCenterId;
            // Always 0 here; the order is not consulted for it.
            SequentialOrderNumber = 0;
            OpenDateTime = order.OpenDateTime;
            OpenTerminalId = order.OpenTerminalId;
            ServiceChargeAmount = (decimal)order.SUBTOT_service_amt;
            GratuityAmount = (decimal)order.SUBTOT_grat_amt;
            DiscountAmount = (decimal)order.SUBTOT_disc_amt;
            GrossRevenueAmount = (decimal)order.SUBTOT_check_amt;
            TaxAmount = (decimal)order.SUBTOT_tax_amt;
            TipAmount = (decimal)order.SUBTOT_tip_amt;
            ServerEmployeeId = order.ServerId;
            ServerPosName = order.Server;
            // Lists one id per order.Servers entry, in order, with duplicates included;
            // ServerEmployeeId above is copied separately and may or may not appear in this list.
            TeamMemberIds = new List<int>();
            TeamMemberIds.AddRange(from s in order.Servers
                                   select s.Id);
            MealPeriodId = order.MealPeriodId;
            SplitSeatId = order.SplitSeatId;
            HasHeldItems = order.HasHoldItems;
            UtcUpdateDateTime = DateTime.UtcNow;
        }

        public int EnterpriseId { get; set; }
        public int StoreId { get; set; }
        public Guid OrderGuid { get; set; }
        public int CheckNumber { get; set; }
        public string TableName { get; set; }
        public int TableNumber { get; set; }
        public short CoverCount { get; set; }
        public int ProfitCenterId { get; set; }
        public int SequentialOrderNumber { get; set; }
        public DateTime OpenDateTime { get; set; }
        public int OpenTerminalId { get; set; }
        public decimal ServiceChargeAmount { get; set; }
        public decimal GratuityAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal GrossRevenueAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal TipAmount { get; set; }
        public decimal CheckTotal { get; set; }
        public bool IsPreAuthorization { get; set; }
        public int ServerEmployeeId { get; set; }
        public string ServerPosName { get; set; }
        public List<int> TeamMemberIds { get; set; }
        public int MealPeriodId { get; set; }
        public short CheckTypeId { get; set; }
        public DateTime UtcUpdateDateTime { get; set; }
        public byte SplitSeatId { get; set; }
        public bool HasHeldItems { get; set; }
        public long ScheduleId { get; set; }
    }
}
