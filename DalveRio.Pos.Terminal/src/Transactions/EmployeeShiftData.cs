/*
 * Carries one employee's shift totals as a server and as a cashier, with one row per revenue
 * category and one per tender. ShiftRevenueData rows carry their own EmployeeId and ShiftId, and
 * ShiftTenderData rows carry EmpOrTermId and ShiftId. Nothing here fills those from the parent, so
 * callers must set them to match. ShiftTenderData also serves terminal shifts, so one tender shape
 * fits both owners.
 */
using System;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Transactions
{
    /// <summary>
    /// One employee shift's server and cashier totals. When written, counts and amounts are deltas
    /// added to the stored row; a null date leaves the stored date unchanged.
    /// </summary>
    public class EmployeeShiftData
    {
        /// <summary>
        /// Both lists start empty so rows can be added without a null check, but the public setters
        /// can still replace them with null.
        /// </summary>
        public EmployeeShiftData()
        {
            Revenues = new List<ShiftRevenueData>();
            Tenders = new List<ShiftTenderData>();
        }

        /// <summary>
        /// EmployeeId and ShiftId together name the stored row the deltas apply to.
        /// </summary>
        public int EmployeeId { get; set; }
        public int ShiftId { get; set; }
        public DateTime DateCreated { get; set; }
        /// <summary>
        /// DateCreated is not nullable, so it has no "leave unchanged" value like the three dates
        /// below.
        /// </summary>
        public DateTime? DateFirstUpdate { get; set; }
        public DateTime? DateLastUpdate { get; set; }
        public DateTime? DateReset { get; set; }
        public decimal ServerDeclaredCashTipAmount { get; set; }
        public decimal ServerTotalDiscountAmount { get; set; }
        public decimal ServerAccumulatedGratuityAmount { get; set; }
        public decimal ServerCarriedGratuityAmount { get; set; }
        public decimal ServerNonPayableGratuityAmount { get; set; }
        /// <summary>
        /// Counts and amounts are separate deltas: one more paid gratuity of 12.50 is count 1 and
        /// amount 12.50, with every other field 0.
        /// </summary>
        public int ServerPaidGratuityCount { get; set; }
        public decimal ServerPaidGratuityAmount { get; set; }
        public int ServerClosedCheckCount { get; set; }
        public int ServerCoverCount { get; set; }
        public decimal ServerTotalRefundSalesAmount { get; set; }
        public decimal ServerTotalGrossSalesAmount { get; set; }
        public decimal ServerTotalTaxAmount { get; set; }
        public decimal ServerAccumulatedTipAmount { get; set; }
        public decimal ServerCarriedTipAmount { get; set; }
        public decimal ServerPaidTipAmount { get; set; }
        public decimal ServerTipsTransferredInAmount { get; set; }
        public int ServerTipsTransferInCount { get; set; }
        public decimal ServerTipsTransferredOutAmount { get; set; }
        public int ServerTipsTransferOutCount { get; set; }
        public decimal ServerGratTransferInAmount { get; set; }
        public decimal ServerGratTransferOutAmount { get; set; }
        public int ServerRefundCount { get; set; }
        public int ServerRefundCovers { get; set; }
        public int ServerPaidTipCount { get; set; }
        public decimal ServerChargedTipAmount { get; set; }
        public decimal ServerPayableGratuityAmount { get; set; }
        public decimal ServerPayableServiceChargeAmount { get; set; }
        public decimal ServerTotalGratuityAmount { get; set; }
        public decimal ServerTotalServiceChargeAmount { get; set; }
        public decimal ServerTotalRoundAmount { get; set; }
        public int ServerVoidCheckCount { get; set; }
        public decimal ServerVoidCheckAmount { get; set; }
        public int ServerVoidItemCount { get; set; }
        public decimal ServerVoidItemAmount { get; set; }
        public int ServerReturnItemCount { get; set; }
        public decimal ServerReturnItemAmount { get; set; }
        /// <summary>
        /// OpenCheckCount has no Server or Cashier prefix and matches
        /// TerminalShiftData.OpenCheckCount.
        /// </summary>
        public int OpenCheckCount { get; set; }
        /// <summary>
        /// These cashier fields match the Loan, Withdrawal, CashDrop, Closed, Refund, NoSale and
        /// PaidOut fields of TerminalShiftData, so a record such as RecordLogCash can carry the
        /// same delta for the cashier and the terminal.
        /// </summary>
        public int CashierLoanCount { get; set; }
        public decimal CashierLoanAmount { get; set; }
        public int CashierWithdrawalCount { get; set; }
        public decimal CashierWithdrawalAmount { get; set; }
        public decimal CashierCashDropAmount { get; set; }
        public int CashierClosedCount { get; set; }
        public int CashierRefundCount { get; set; }
        public decimal CashierRefundAmount { get; set; }
        public int CashierNoSaleCount { get; set; }
        public int CashierPaidOutCount { get; set; }
        public decimal CashierPaidOutAmount { get; set; }
        /// <summary>
        /// Rows are told apart by ShiftRevenueData.Id.
        /// </summary>
        public List<ShiftRevenueData> Revenues { get; set; }
        public List<ShiftTenderData> Tenders { get; set; }
    }

    /// <summary>
    /// One revenue category's totals in an employee shift.
    /// </summary>
    public class ShiftRevenueData
    {
        public int EmployeeId { get; set; }
        public int ShiftId { get; set; }
        /// <summary>
        /// Id is the revenue category; the Irs amounts are kept apart from the gross and discount
        /// amounts.
        /// </summary>
        public int Id { get; set; }
        public decimal GrossSalesAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal IrsGrossSalesAmount { get; set; }
        public decimal IrsDiscountAmount { get; set; }
    }

    /// <summary>
    /// One tender's totals in an employee or terminal shift; EmpOrTermId holds the employee or terminal id.
    /// </summary>
    public class ShiftTenderData
    {
        /// <summary>
        /// Holds an employee id when the row belongs to an EmployeeShiftData and a terminal id when
        /// it belongs to a TerminalShiftData.
        /// </summary>
        public int EmpOrTermId { get; set; }
        public int ShiftId { get; set; }
        /// <summary>
        /// Id is the tender; Quantity and TenderCheckCount are counted separately.
        /// </summary>
        public int Id { get; set; }
        public int TenderCheckCount { get; set; }
        public int Quantity { get; set; }
        public decimal Amount { get; set; }
        public decimal ReceivedAmount { get; set; }
        public decimal BreakageAmount { get; set; }
        public decimal ChangeAmount { get; set; }
        public decimal TipAmount { get; set; }
    }
}
