using System.Linq;
using DalveRio.Pos.Domain.Boxcars.Transactions.Financial;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Lss
{
    // The records of the store's files. Times are Unix seconds, amounts minor currency units.

    /// <summary>The shift ids of an employee's or terminal's two shifts.</summary>
    public enum ShiftId
    {
        Previous = 1,
        Current = 2
    }

    /// <summary>Index data of a check (OpenCheck, ClosedCheck); the DAT file holds its boxcars.</summary>
    public class CHECK_SUMMARY : ILssRecord
    {
        public int CheckNumber, LockedTerminalId;

        public void Layout(BoxcarFields f) => f.F(ref CheckNumber).F(ref LockedTerminalId);
    }

    /// <summary>Index data of a queued upload (Upload); the DAT file holds the request's bytes.</summary>
    public class UPLOAD_INDEX : ILssRecord
    {
        public int TerminalId, ExtraID, LsrRequestId;

        public void Layout(BoxcarFields f) => f.F(ref TerminalId).F(ref ExtraID).F(ref LsrRequestId);
    }

    /// <summary>An employee's clock-in (EmpStatus).</summary>
    public class EMP_STATUS : ILssRecord
    {
        public int EmpID, ClockInTime, JobCodeID, TermID, ProfitCenterID, TableScreenID;

        public void Layout(BoxcarFields f) => f.F(ref EmpID).F(ref ClockInTime).F(ref JobCodeID).F(ref TermID).F(ref ProfitCenterID)
            .F(ref TableScreenID);
    }

    /// <summary>A profit center's last order sequence number (SeqOrderNum).</summary>
    public class SEQ_ORDER_NUM : ILssRecord
    {
        public int ProfitCenterID, OrderNum;

        public void Layout(BoxcarFields f) => f.F(ref ProfitCenterID).F(ref OrderNum);
    }

    /// <summary>A serving team of a profit center and its first empCount employees (TeamList).</summary>
    public class TEAM_LIST : ILssRecord
    {
        public const int MaxEmployees = 32;

        public int teamID, pcID, empCount;
        public readonly int[] EmpIds = new int[MaxEmployees];

        public int GetEmpId(int index) => EmpIds[index];

        public void Layout(BoxcarFields f)
        {
            f.F(ref teamID).F(ref pcID).F(ref empCount);
            for (var i = 0; i < MaxEmployees; i++)
                f.F(ref EmpIds[i]);
        }
    }

    /// <summary>A tender's totals in a shift.</summary>
    public struct ShiftTenderStruct
    {
        public int Id, Count, PaymentAmount, TipAmount, BreakageAmount, ChangeAmount, CurrencyAmount;

        public void Layout(BoxcarFields f) => f.F(ref Id).F(ref Count).F(ref PaymentAmount).F(ref TipAmount).F(ref BreakageAmount)
            .F(ref ChangeAmount).F(ref CurrencyAmount);
    }

    /// <summary>A revenue category's totals in an employee shift.</summary>
    public struct ShiftRevenueStruct
    {
        public int Id, GrossSalesAmount, DiscountAmount, IrsGrossSalesAmount, IrsDiscountAmount, RefundAmount;

        public void Layout(BoxcarFields f) => f.F(ref Id).F(ref GrossSalesAmount).F(ref DiscountAmount).F(ref IrsGrossSalesAmount)
            .F(ref IrsDiscountAmount).F(ref RefundAmount);
    }

    /// <summary>
    /// A shift record's 255 tender slots, 0 to 254; the common part of the terminal
    /// and employee shift records.
    /// </summary>
    public abstract class LssShiftRecord
    {
        public const int TenderCount = 255;

        public readonly ShiftTenderStruct[] Tenders = new ShiftTenderStruct[TenderCount];

        public ShiftTenderStruct GetTender(int index) => Tenders[index];

        protected void LayoutTenders(BoxcarFields f)
        {
            for (var i = 0; i < TenderCount; i++)
                Tenders[i].Layout(f);
        }
    }

    /// <summary>
    /// A terminal's cashier totals for one shift (TerminalData). Status 1 is the current shift,
    /// 2 the previous one.
    /// </summary>
    public class TERM_SHIFT : LssShiftRecord, ILssRecord
    {
        public int TermID, Status, TimeCreate, TimeFirst, TimeLast, TimeReset, TotalCheckCount, RefundCheckCount, RefundCheckAmt,
            NoSaleCount, LoanCount, LoanAmt, WithdrawCount, WithdrawAmt, DropAmt, TipPayoutCount, TipPayoutAmt;

        public void Layout(BoxcarFields f)
        {
            f.F(ref TermID).F(ref Status).F(ref TimeCreate).F(ref TimeFirst).F(ref TimeLast).F(ref TimeReset).F(ref TotalCheckCount)
                .F(ref RefundCheckCount).F(ref RefundCheckAmt).F(ref NoSaleCount).F(ref LoanCount).F(ref LoanAmt).F(ref WithdrawCount)
                .F(ref WithdrawAmt).F(ref DropAmt).F(ref TipPayoutCount).F(ref TipPayoutAmt);
            LayoutTenders(f);
        }
    }

    /// <summary>
    /// An employee's server and cashier totals for one shift (ShiftData), with its tenders and its
    /// revenue categories 1 to 98. Status 0 or 1 is the current shift, 2 the previous one.
    /// </summary>
    public class EMP_SHIFT_DATA : LssShiftRecord, ILssRecord
    {
        public const int RevenueCount = 98;

        public int EmpID, Status, TimeCreate, TimeFirst, TimeLast, TimeReset,
            ServerOpenCheckCount, ServerTotalCheckCount, ServerTotalCoverCount, ServerRefundCheckCount, ServerRefundCoverCount,
            ServerVoidCheckCount, ServerVoidCheckAmt, ServerVoidItemCount, ServerVoidItemAmt, ServerReturnItemCount, ServerReturnItemAmt,
            ServerTotalTaxAmt, ServerTotalGratAmt, ServerTotalServiceAmt, ServerTotalRoundAmt, ServerPayableGratAmt, ServerPayableServiceAmt,
            ServerChargedTipAmt, ServerDeclaredCashTipAmt, ServerTipGratCarriedOverAmt, ServerTipGratPaidOutCount, ServerTipGratPaidOutAmt,
            ServerTransferInTipCount, ServerTransferInTipAmt, ServerTransferOutTipCount, ServerTransferOutTipAmt, TotalTipAccruedAmt,
            CashierTotalCheckCount, CashierRefundCheckCount, CashierRefundCheckAmt, CashierNoSaleCount, CashierLoanCount, CashierLoanAmt,
            CashierWithdrawCount, CashierWithdrawAmt, CashierDropAmt, CashierTipPayoutCount, CashierTipPayoutAmt;

        /// <summary>Revenue category 1 to 98 at index 0 to 97.</summary>
        public readonly ShiftRevenueStruct[] Revenues = new ShiftRevenueStruct[RevenueCount];

        public ShiftRevenueStruct GetRevenue(int revenueId) => Revenues[revenueId - 1];

        public long GetTotalSalesAmount() => Revenues.Sum(r => (long)r.GrossSalesAmount);

        public long GetTotalDiscountAmount() => Revenues.Sum(r => (long)r.DiscountAmount);

        public long GetTotalRefundAmount() => Revenues.Sum(r => (long)r.RefundAmount);

        public void Layout(BoxcarFields f)
        {
            f.F(ref EmpID).F(ref Status).F(ref TimeCreate).F(ref TimeFirst).F(ref TimeLast).F(ref TimeReset)
                .F(ref ServerOpenCheckCount).F(ref ServerTotalCheckCount).F(ref ServerTotalCoverCount).F(ref ServerRefundCheckCount)
                .F(ref ServerRefundCoverCount).F(ref ServerVoidCheckCount).F(ref ServerVoidCheckAmt).F(ref ServerVoidItemCount)
                .F(ref ServerVoidItemAmt).F(ref ServerReturnItemCount).F(ref ServerReturnItemAmt).F(ref ServerTotalTaxAmt)
                .F(ref ServerTotalGratAmt).F(ref ServerTotalServiceAmt).F(ref ServerTotalRoundAmt).F(ref ServerPayableGratAmt)
                .F(ref ServerPayableServiceAmt).F(ref ServerChargedTipAmt).F(ref ServerDeclaredCashTipAmt).F(ref ServerTipGratCarriedOverAmt)
                .F(ref ServerTipGratPaidOutCount).F(ref ServerTipGratPaidOutAmt).F(ref ServerTransferInTipCount).F(ref ServerTransferInTipAmt)
                .F(ref ServerTransferOutTipCount).F(ref ServerTransferOutTipAmt).F(ref TotalTipAccruedAmt)
                .F(ref CashierTotalCheckCount).F(ref CashierRefundCheckCount).F(ref CashierRefundCheckAmt).F(ref CashierNoSaleCount)
                .F(ref CashierLoanCount).F(ref CashierLoanAmt).F(ref CashierWithdrawCount).F(ref CashierWithdrawAmt).F(ref CashierDropAmt)
                .F(ref CashierTipPayoutCount).F(ref CashierTipPayoutAmt);
            LayoutTenders(f);
            for (var i = 0; i < RevenueCount; i++)
                Revenues[i].Layout(f);
        }
    }
}
