/*
 * Carries the figures for one check or transaction as plain settable properties: times, money
 * amounts, check and table numbers, terminals, and DimID values for the people, periods and
 * terminals involved. Every property reads and writes its own backing field with no checking and
 * no derived values. The record therefore holds exactly what the caller puts in, and no code ties
 * related fields together.
 */
using System;

namespace DalveRio.DomainObjects.BusinessPeriod
{
    /// <summary>
    /// Unlike BusinessPeriodRule, this class carries no [Serializable] attribute, so formatters
    /// that require that attribute will not accept it.
    /// </summary>
    public class BusinessPeriodTransactionRecord
    {
        /// <summary>
        /// The three timestamps are independent, and nothing computes NumSecondsOpen from
        /// OpenedDateTime and TenderedDateTime, so those values agree only if the caller sets them
        /// to agree.
        /// </summary>
        private DateTime _tendered_date_time;
        private DateTime _processed_date_time;
        private DateTime _opened_date_time;
        /// <summary>
        /// Amounts are decimal, so a sum such as 10.10 + 0.20 stays exactly 10.30. No total is
        /// computed here, and gross, discount, tax and tender are never checked against one
        /// another.
        /// </summary>
        private decimal _sales_gross_amount;
        private decimal _discountAmount;
        private decimal _taxAmount;
        private decimal _tenderAmount;
        private decimal _gratuityAmount;
        private decimal _tipAmount;
        private decimal _serviceChargeAmount;
        private decimal _roundedAmount;

        private string _transactionDataTag;
        private string _tableNumber;
        
        /// <summary>
        /// The refund flag is separate from the amounts; setting it does not change any amount's
        /// sign, so each amount keeps whatever sign the caller gave it.
        /// </summary>
        private bool _refundFlag;

        private int _check_number;
        private int _associatedCheckNumber;
        private int _num_covers;
        private int _numSecondsOpen;
        private int _openedTerminalID;
        private int _closedTerminalID;
        /// <summary>
        /// Each _dim_id field is separate from its matching plain ID further down, for example
        /// _server_emp_dim_id and _serverID; setting one never updates the other.
        /// </summary>
        private int _check_type_dim_id;
        private int _cashier_emp_dim_id;
        private int _meal_period_dim_id;
        private int _profit_center_dim_id;
        private int _server_emp_dim_id;
        /// <summary>
        /// A record can carry four business-period DimIDs: one each for opened, tendered and
        /// posted, plus an adjusted one. Nothing requires them to match.
        /// </summary>
        private int _tendered_business_period_dim_id;
        private int _posted_business_period_dim_id;
        private int _opened_business_period_dim_id;
        private int _adjustedBusinessPeriodDimID;

        /// <summary>
        /// TransactionDataID is the only long identifier; every other ID in the record is an int.
        /// </summary>
        private long _transactionDataID;
        private int _serverID;
        private int _cashierID;
        private int _mealPeriodID;
        private int _checkType;

        /// <summary>
        /// Terminals appear twice. OpenedTerminalID and ClosedTerminalID are the plain IDs, while
        /// OpenedTerminalDimID and TenderedTerminalDimID are held here. The closed and tendered
        /// fields have different names, and no code links them.
        /// </summary>
        private int _opened_terminal_dim_id;
        private int _tendered_terminal_dim_id;
        
        /// <summary>
        /// Leaves every field at its language default. A new record reads zero for all numbers,
        /// false for RefundFlag, null for TransactionDataTag and TableNumber, and DateTime.MinValue
        /// for the three times.
        /// </summary>
        public BusinessPeriodTransactionRecord()
	    {
	    }

        public int ServerID { get { return _serverID; } set { _serverID = value; } }

        public int CashierID { get { return _cashierID; } set { _cashierID = value; } }

        public int MealPeriodID { get { return _mealPeriodID; } set { _mealPeriodID = value; } }

        public int CheckType { get { return _checkType; } set { _checkType = value; } }

        public int OpenedBusinessPeriodDimID
        {
            get { return _opened_business_period_dim_id; }
            set { _opened_business_period_dim_id = value; }
        }

        public int TenderedBusinessPeriodDimID
        {
            get { return _tendered_business_period_dim_id; }
            set { _tendered_business_period_dim_id = value; }
        }

        public int PostedBusinessPeriodDimID
        {
            get { return _posted_business_period_dim_id; }
            set { _posted_business_period_dim_id = value; }
        }
        public int ProfitCenterDimID
        {
            get { return _profit_center_dim_id; }
            set { _profit_center_dim_id = value; }
        }

        public int ServerEmpDimID
        {
            get { return _server_emp_dim_id; }
            set { _server_emp_dim_id = value; }
        }

        public int CashierEmpDimID
        {
            get { return _cashier_emp_dim_id; }
            set { _cashier_emp_dim_id = value; }
        }

        public int MealPeriodDimID
        {
            get { return _meal_period_dim_id; }
            set { _meal_period_dim_id = value; }
        }

        public int CheckTypeDimID
        {
            get { return _check_type_dim_id; }
            set { _check_type_dim_id = value; }
        }

        public DateTime OpenedDateTime
        { get { return _opened_date_time; } set { _opened_date_time = value; } }
        
        public DateTime TenderedDateTime
        { get { return _tendered_date_time; } set { _tendered_date_time = value; } }
        
        public DateTime ProcessedDateTime
        { get { return _processed_date_time; } set { _processed_date_time = value; } }

        public int CheckNumber
        { get { return _check_number; } set { _check_number = value; } }

        public int AssociatedCheckNumber
        { get { return _associatedCheckNumber; } set { _associatedCheckNumber = value; } }

        public long TransactionDataID
        { get { return _transactionDataID; } set { _transactionDataID = value; } }

        public int CoverCount
        { get { return _num_covers; } set { _num_covers = value; } }

        public int AdjustedBusinessPeriodDimID
        { get { return _adjustedBusinessPeriodDimID; } set { _adjustedBusinessPeriodDimID = value; } }

        public decimal SalesGrossAmount
        {
            get
            {
                return _sales_gross_amount;
            }

            set
            {
                _sales_gross_amount = value;
            }
        }

        public decimal DiscountAmount
        {
            get
            {
                return _discountAmount;
            }
            set
            {
                _discountAmount = value;
            }
        }

        public decimal TaxAmount
        {
            get
            {
                return _taxAmount;
            }

            set
            {
                _taxAmount = value;
            }
        }

        public decimal TenderAmount
        {
            get
            {
                return _tenderAmount;
            }

            set
            {
                _tenderAmount = value;
            }
        }

        public decimal GratuityAmount
        {
            get
            {
                return _gratuityAmount;
            }
            set
            {
                _gratuityAmount = value;
            }
        }

        public decimal TipAmount
        {
            get
            {
                return _tipAmount;
            }
            set
            {
                _tipAmount = value;
            }
        }

        public decimal ServiceChargeAmount
        {
            get
            {
                return _serviceChargeAmount;
            }
            set
            {
                _serviceChargeAmount = value;
            }
        }

        public string TransactionDataTag
        {
            get
            {
                return _transactionDataTag;
            }

            set
            {
                _transactionDataTag = value;
            }
        }

        /// <summary>
        /// Table numbers are held as text, so a value like "12A" is kept exactly as given; if it is
        /// never set, it reads back as null.
        /// </summary>
        public string TableNumber
        {
            get
            {
                return _tableNumber;
            }

            set
            {
                _tableNumber = value;
            }
        }

        public bool RefundFlag
        {
            get
            {
                return _refundFlag;
            }

            set
            {
                _refundFlag = value;
            }
        }

        public int NumSecondsOpen
        {
            get
            {
                return _numSecondsOpen;
            }

            set
            {
                _numSecondsOpen = value;
            }
        }

        public int OpenedTerminalID
        {
            get
            {
                return _openedTerminalID;
            }

            set
            {
                _openedTerminalID = value;
            }
        }

        public int ClosedTerminalID
        {
            get
            {
                return _closedTerminalID;
            }

            set
            {
                _closedTerminalID = value;
            }
        }
        public decimal RoundedAmount
        {
            get { return _roundedAmount; }
            set { _roundedAmount = value; }
        }

        public int OpenedTerminalDimID
        {
            get { return _opened_terminal_dim_id; }
            set { _opened_terminal_dim_id = value; }
        }

        public int TenderedTerminalDimID
        {
            get { return _tendered_terminal_dim_id; }
            set { _tendered_terminal_dim_id = value; }
        }
    }
}
