using System;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Transactions
{
    /// <summary>
    /// An employee's current and reset shift totals in the shift reset list; Status 1 is active, 2 reset.
    /// </summary>
    public class ShiftListData
    {
        public int EmployeeId { get; set; }
        public int Status { get; set; }
        public decimal ServerNetSales { get; set; }
        public decimal ServerResetNetSales { get; set; }
        public decimal CashierTenders { get; set; }
        public decimal CashierResetTenders { get; set; }
    }

    /// <summary>
    /// Shift report settings of an employee; the column names of Emp_Master are kept as they are read.
    /// </summary>
    public class EmployeeShiftReportSettings
    {
        public int emp_id { get; set; }
        public string emp_pos_name { get; set; }
        public bool CarryOverTipsGrats { get; set; }
        public bool AutoPayoutTips { get; set; }
    }

    /// <summary>
    /// Open check counts and revenue per category of a profit center.
    /// </summary>
    public class ProductivityFlashReportData
    {
        public ProductivityFlashReportData()
        {
            Revenues = new List<FlashReportRevenue>();
        }

        public int TotalCheckCount { get; set; }
        public int TotalCoverCount { get; set; }
        public List<FlashReportRevenue> Revenues { get; set; }
    }

    public class FlashReportRevenue
    {
        public int Id { get; set; }
        public decimal GrossRevenueAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal IrsGrossRevenueAmount { get; set; }
        public decimal IrsDiscountAmount { get; set; }
    }

    /// <summary>
    /// A profit center and, optionally, the time range of the checks opened in it.
    /// </summary>
    public class ProductivityFlashReportFilter
    {
        public ProductivityFlashReportFilter(int profitCenterId)
        {
            ProfitCenterId = profitCenterId;
        }

        public ProductivityFlashReportFilter(int profitCenterId, DateTime start, DateTime end) : this(profitCenterId)
        {
            Start = start;
            End = end;
        }

        public int ProfitCenterId { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    /// <summary>
    /// Open check filter: a null or non-positive profit center means every profit center.
    /// </summary>
    public class OpenCheckRequestFilter
    {
        public int? ProfitCenterId { get; set; }
        public int? EmployeeId { get; set; }
        public string Table { get; set; }
        public int PageSize { get; set; }
    }
}
