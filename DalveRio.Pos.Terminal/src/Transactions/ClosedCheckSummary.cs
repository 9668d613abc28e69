/*
 * Flattens a financial Order into a summary of a closed check: identifiers, status, open and close
 * times, closing terminal, table, meal period, profit center and the ids of the order's servers,
 * stamped with the current UTC time. The parameterless constructor leaves everything at defaults
 * except an empty team list, while the order constructors copy fields straight from the order.
 */
using System;
using DalveRio.Pos.Terminal.Transactions.Financial;
using System.Collections.Generic;
using System.Linq;

namespace DalveRio.Pos.Terminal.Transactions
{
    public class ClosedCheckSummary
    {
        public ClosedCheckSummary()
        {
            // Capacity 8 is only a preallocation hint; the list grows past it.
            TeamMemberIds = new List<int>(8);
        }

        /// <summary>
        /// Chains with enterprise and store ids of 0.
        /// </summary>
        public ClosedCheckSummary(Order order)
            : this(order, 0, 0)
        {
            UtcUpdateDateTime = DateTime.UtcNow;
        }

        public ClosedCheckSummary(Order order, int enterpriseId, int storeId)
        {
            this.EnterpriseId = enterpriseId;
            this.StoreId = storeId;

            this.OrderGuid = order.UniqueId;
            this.CheckNumber = order.OrderNumber;
            this.CashierEmployeeId = order.CashierId;
            this.CheckTypeId = (short)order.CheckTypeId;
            this.CheckStatus = order.Status;
            this.CheckTypeId = (short)order.CheckTypeId;
            this.ClosedDateTime = order.ClosedDateTime;
            this.ClosedTerminalId = order.ClosedTerminalId;
			this.MealPeriodId = order.MealPeriodId;
            this.OpenDateTime = order.OpenDateTime;
            this.ProfitCenterId = order.ProfitCenterId;
            this.Table = order.Table;
            this.TableNumber = order.TableId;
            this.TeamMemberIds = new List<int>();
            // Adds one id per entry in order.Servers, in that order; duplicates are kept.
            this.TeamMemberIds.AddRange(from s in order.Servers
                                        select s.Id);

            this.UtcUpdateDateTime = DateTime.UtcNow;
        }

        public int EnterpriseId { get; set; }
        public int StoreId { get; set; }
        public Guid OrderGuid { get; set; }
        public int CheckNumber { get; set; }
        public int CashierEmployeeId { get; set; }
        public OrderStatus CheckStatus { get; set; }
        public short CheckTypeId { get; set; }
        public DateTime ClosedDateTime { get; set; }
        public int ClosedTerminalId { get; set; }
        public int MealPeriodId { get; set; }
        public DateTime OpenDateTime { get; set; }
        public int ProfitCenterId { get; set; }
        public string Table { get; set; }
        public short TableNumber { get; set; }
        public List<int> TeamMemberIds { get; set; }
        public string TeamMemberList
        {
            // Wraps the ids in slashes, e.g. [12, 7] gives "/12/7/" and an empty list gives "//",
            // so every id, first and last included, sits between two slashes and "/7/" matches 7
            // but not 17. Throws if TeamMemberIds has been set to null.
            get { return string.Format("/{0}/", String.Join("/", TeamMemberIds)); }
        }
        public DateTime UtcUpdateDateTime { get; set; }
    }
}
