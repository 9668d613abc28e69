/*
 * Carries one shift's close-out totals as a financial transaction: the kind of shift, its time
 * span, tender, credit and revenue lists, and integer counts and amounts for servers and cashiers.
 * Almost every member is a plain stored value. The two gratuity totals depend on IsLssShiftReset:
 * when it is true they are computed from other amounts and ignore writes, and when it is false
 * they return what was last assigned. Set IsLssShiftReset before assigning those totals, because a
 * value written while the flag is true is dropped.
 */
using System;
using System.Collections.Generic;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class ShiftReset : IFinancialTransaction
    {
        // ReSharper disable InconsistentNaming
        private int _totalNonPayableGratuityAmount;
        /// <summary>
        /// Backing store for TotalAccumulatedGratuityAmount, read and written only while
        /// IsLssShiftReset is false.
        /// </summary>
        private int _totalAccumulatedGratuityAmount;

        // ReSharper restore InconsistentNaming

        #region Constructor

        public ShiftReset()
        {
            // The three lists start empty so entries can be appended without null checks; the
            // setters can still replace them.
            Tenders = new List<ShiftTender>();
            Credits = new List<ShiftTenderCredit>();
            Revenues = new List<ShiftRevenue>();
        }

        #endregion Constructor

        #region Properties

        // IFinancialTransaction
        public Guid? TransactionId { get; set; }
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public byte[] LsrData { get; set; }

        /// <summary>
        /// Switches the two gratuity totals below between computed and stored values.
        /// </summary>
        public bool IsLssShiftReset { get; set; }
        // End IFinancialTransaction

        public bool IsTerminalShift { get; set; }
        public bool IsCashierShift { get; set; }
        public bool IsServerShift { get; set; }

        public DateTime ShiftStartDateTime { get; set; }
        public DateTime ShiftEndDateTime { get; set; }

        /// <summary>
        /// Alias of ShiftEndDateTime, so reading or writing either one uses the same value.
        /// </summary>
        public DateTime TransactionDateTime
        {
            get { return ShiftEndDateTime; }
            set { ShiftEndDateTime = value; }
        }

        public int ShiftId { get; set; }

        public int EmployeeId { get; set; }

        public int ProfitCenterId { get; set; }
        public int MealPeriodId { get; set; }
        
        /// <summary>
        /// Money in/Money out, collections by tender
        /// </summary>
        public List<ShiftTender> Tenders { get; set; }

        /// <summary>
        /// TillAudit Credits
        /// </summary>
        public List<ShiftTenderCredit> Credits { get; set; }

        /// <summary>
        /// TillAudit Revenues
        /// </summary>
        public List<ShiftRevenue> Revenues { get; set; }

        public int ServerVoidCheckCount { get; set; }
        public int ServerVoidCheckAmount { get; set; }
        public int ServerVoidItemCount { get; set; }
        public int ServerVoidItemAmount { get; set; }
        public int ServerReturnItemCount { get; set; }
        public int ServerReturnItemAmount { get; set; }

        /// <summary>
        /// Payable gratuity and payable service charge feed TotalPayableGratuityAmount, which in
        /// turn feeds the computed non-payable total.
        /// </summary>
        public int ChargedTipAmount { get; set; }
        public int PayableGratuityAmount { get; set; }
        public int PayableServiceChargeAmount { get; set; }

        /// <summary>
        /// Sum of payable gratuity and payable service charge, for example 300 + 100 = 400.
        /// </summary>
        public int TotalPayableGratuityAmount
        {
            get { return PayableGratuityAmount + PayableServiceChargeAmount; }
        }

        /// <summary>
        /// With IsLssShiftReset true this is accumulated minus payable, for example 700 - 400 =
        /// 300, and writes are ignored. With the flag false it returns the stored field, which
        /// starts at 0.
        /// </summary>
        public int TotalNonPayableGratuityAmount
        {
            get { return IsLssShiftReset ? (TotalAccumulatedGratuityAmount - TotalPayableGratuityAmount) : _totalNonPayableGratuityAmount; }
            set { if (!IsLssShiftReset) _totalNonPayableGratuityAmount = value; }
        }

        public int TransferInTipCount { get; set; }
        public int TransferInTipAmount { get; set; }
        public int TransferOutTipCount { get; set; }
        public int TransferOutTipAmount { get; set; }
        public int TipsCarriedOverAmount { get; set; }

        public int ServerOpenCheckCount { get; set; }
        public int ServerTotalCheckCount { get; set; }
        public int ServerTotalCoverCount { get; set; }
        public int ServerRefundCheckCount { get; set; }
        public int ServerRefundCoverCount { get; set; }

        public int GratuityPaidAmount { get; set; }
        public int GratuityCarriedAmount { get; set; }

        public int GrossRevenueAmount { get; set; }
        public int DiscountAmount { get; set; }
        public int GratuityAmount { get; set; }
        public int ServiceChargeAmount { get; set; }
        public int GratTransferInAmount { get; set; }
        public int GratTransferOutAmount { get; set; }
        public int GratNonPayAmt { get; set; }

        /// <summary>
        /// With IsLssShiftReset true this is GratuityAmount plus ServiceChargeAmount, for example
        /// 500 + 200 = 700, and writes are ignored; otherwise it returns the stored field.
        /// </summary>
        public int TotalAccumulatedGratuityAmount
        {
            get { return IsLssShiftReset ? (GratuityAmount + ServiceChargeAmount) : _totalAccumulatedGratuityAmount; }
            set { if (!IsLssShiftReset) _totalAccumulatedGratuityAmount = value; }
        }

        public int TaxAmount { get; set; }
        public int RoundAmount { get; set; }
        public DateTime FirstCheckDateTime { get; set; }
        public DateTime LastCheckDateTime { get; set; }

        public int CashierTotalTenderAmount { get; set; }

        public int CashierLoanCount { get; set; }
        public int CashierLoanAmount { get; set; }

        public int CashierWithdrawCount { get; set; }
        public int CashierWithdrawAmount { get; set; }

        public int CashierPaidInCount { get; set; }
        public int CashierPaidInAmount { get; set; }
        public int CashierPaidOutCount { get; set; }
        public int CashierPaidOutAmount { get; set; }

        public int CashierDropAmount { get; set; }

        public int CashierTotalCheckCount { get; set; }
        public int CashierRefundCheckCount { get; set; }
        public int CashierRefundCheckAmount { get; set; }
        public int CashierNoSaleCount { get; set; }
        public int CashierTipPayoutCount { get; set; }
        public int CashierTipPayoutAmount { get; set; }

        public int ServerTipReceivedCount { get; set; }
        public int ServerTipReceivedAmount { get; set; }
        public int ServerGratuityReceivedAmount { get; set; }
        public int ServerDeclaredCashTipAmount { get; set; }
        #endregion Properties
    }
}
