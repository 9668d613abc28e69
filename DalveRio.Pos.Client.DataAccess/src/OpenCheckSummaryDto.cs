/*
 * Flat, snake_case summary of an open check, with one property per stored column. It can be filled
 * from an Order or left empty and set property by property. The team is kept as one formatted
 * string, and the Team property parses that string back into ids on first read.
 */
using System;
using System.Collections.Generic;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Client.DataAccess
{
    public class OpenCheckSummaryDto
    {
        public OpenCheckSummaryDto() { }

        /// <summary>
        /// Map the classes for CheckSummary.
        /// </summary>
        public OpenCheckSummaryDto(Order check)
        {
            // Only identity, table, server, team and split fields come from the order; lock and
            // open terminal, open time, covers, all amounts, POS name, reprint count, timestamps
            // and the hold flags keep their defaults.
            check_no = check.OrderNumber;
            check_type_id = check.CheckTypeId;
            meal_period_id = check.MealPeriodId;
            profit_center_id = check.ProfitCenterId;
            server_emp_id = check.ServerId;
            table_alpha_no = check.Table;
            table_no = check.TableId;
            // The team is written with Order's formatter so that Order.ReadFormatedTeamStringList
            // in Team can read it back into ids.
            team_emp_ids = check.CreateFormatedTeamStringList();
            check_guid = check.UniqueId;
            split_seat_id = check.SplitSeatId;
        }

        public int check_no { get; set; }
        public int locked_by_term_id { get; set; }
        public Guid check_guid { get; set; }
        public int open_term_id { get; set; }
        public DateTime open_dttime { get; set; }
        public int check_type_id { get; set; }
        public int profit_center_id { get; set; }
        public int meal_period_id { get; set; }
        public int server_emp_id { get; set; }
        public int num_covers { get; set; }
        public decimal sales_amt_gross { get; set; }
        public decimal discount_amt { get; set; }
        public decimal grat_amt { get; set; }
        public decimal service_charge_amt { get; set; }
        public decimal tax_amt { get; set; }
        public decimal tip_amt { get; set; }
        public string server_pos_name { get; set; }
        public string table_alpha_no { get; set; }
        public int table_no { get; set; }
        public string team_emp_ids { get; set; }
        public int reprint_count { get; set; }
        public DateTime utc_updated_datetime { get; set; }
        public int split_seat_id { get; set; }
        public long scheduled_check { get; set; }
        public int has_hold_items { get; set; }

        private List<int> _team;

        /// <summary>
        /// The list is parsed once and cached in _team, so setting team_emp_ids after the first
        /// read of Team does not change what Team returns.
        /// </summary>
        public List<int> Team => _team ?? (_team = Order.ReadFormatedTeamStringList(team_emp_ids));
    }
}
