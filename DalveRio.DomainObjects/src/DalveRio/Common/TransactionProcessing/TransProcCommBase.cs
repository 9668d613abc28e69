namespace DalveRio.Common.TransactionProcessing
{
	/// <summary>
	/// Status codes exchanged with terminals. The numeric values are part of the message format and
	/// must not be renumbered. ERR_FAIL is the only negative code.
	/// </summary>
	public enum ServiceCommandStatus
	{
		SUCCESS					= 0,
		ERR_BADCHKNUM			= 0x3100,
		ERR_DATABASE			= 0x2D00,
		ERR_FAIL				= -1,
		ERR_BADEMPLOYEE			= 0x3300,
		ERR_CLOCKEDIN			= 0x3600,
		ERR_CLOCKEDOUT			= 0x3700,
		ERR_BADEMPJOBCODE		= 0x3500,
		ERR_BADCHECKDATA		= 0x4300
	
	}

	/// <summary>
	/// MessageFunctionType encapsulates the header type number associated with 
	/// a transmission. These are defined in the RedM message header and correspond
	/// to the header type (MessageFunctionType) of messages as defined in the RedM
	/// Transaction Processing Guide.
	/// </summary>
	public enum MessageFunctionType
	{
		/// <summary>
		/// Header type numbers carried on the wire. New members need unused numbers, and existing
		/// ones must keep their values.
		/// </summary>
		TenderCheck = 1,
		PayoutTips = 2,
		LogCashInOut = 3,
		CashierShiftReset = 4,
		ServerShiftReset = 5,
		TerminalShiftReset = 6,
		NoSale = 7,
		ClockIn = 8,
		ClockOut = 9,
		Event = 10,
		Audit = 11,
		ClockDataAdjust = 12,
		TaskSchedule = 13,
		TipTransfer = 14,
        LSSShiftReset = 15,
        LoyaltyAccrual = 16,
        TipTranPayee = 17,
		Test = 998,
		Unknown = 999
	}

	/// <summary>
	/// Tells the receiver whether the payload must be inflated before it is parsed.
	/// </summary>
	public enum MessageCompressionType
	{
		None			= 0,
		Zlib 			= 1
	}

	/// <summary>
	/// ServiceCommandId encapsulates the service command number associated
	/// with a transmission. These are defined in the RedM message header and correspond
	/// to the command id (ServiceCommandId) of messages as defined in the RedM
	/// Transaction Processing Guide.
	/// </summary>
	public enum ServiceCommandId
	{
		/// <summary>
		/// The values are wire command ids and are not in numeric order. Keep each one unique,
		/// because two names sharing a value cannot be told apart when parsed or printed.
		/// </summary>
		SaveCheck				= 45,
		RecallCheck				= 46,
		RecallCheckX			= 47,
		TenderCheck				= 48,
		RecallClosedCheck		= 50,
		UnlockCheck				= 51,
		VoidCheck				= 52,
		GetListOfOpenChecks		= 61,
		GetTipsDue				= 0x4011,
		PayoutTips				= 0x4012,
		GetEmpStatus			= 40,
		GetEmpStatusX			= 41,
        ReqPing                 = 64,
        LoyaltyAccrual			= 77,
		GetEmpTableLayout		= 91,
		SetEmpTableLayout		= 90,
		EmployeeClockIn			= 298,
		EmployeeClockOut		= 299,
		SetTWSCredentials		= 0x9901,
		GetTWSCredentials		= 0x9902,
		GetTerminalShiftReport	= 0x9999,
		Shift_NoSale			= 0x9998,
		LogCashInOut			= 208,
		Authenticate			= 10,
		RecallCheckForceUnlock	= 9,
		KeepAlive				= 99,
		Unknown					= -1
	}

	/// <summary>
	/// Encapsulates the list of valid status codes which may be appended to a terminal response
	/// by the Request Processor.
	/// </summary>
	public enum TerminalStatusCodes
	{
		/// <summary>
		/// Zero means success, and every failure is negative. Callers can test for less than zero
		/// to detect any error.
		/// </summary>
		RTS_Success					= 0,
		RTS_Invalid_Command			= -1,
		RTS_FatalCommand_Exception	= -2,
		RTS_Command_Rollback		= -3,
		RTS_Invalid_Session			= -4,
		RTS_Invalid_Credentials		= -5
	}


	/// <summary>
	/// Record type ids read from the Tlog stream. Several related types use non-adjacent numbers,
	/// such as SERVER_SHIFT3 and TIP_TRANSFER_EX2, so do not infer a record type from a numeric
	/// range.
	/// </summary>
	public enum TlogRecordTypeId
	{
		ORDER_CHECK = 0,
        ORDER_CHECK1 = 41,
		GUID = 13,
		TIME_CLOSED = 60,
		GUEST_ID = 76,
		GUEST_NAME = 77,
		SHIFT_HEADER = 80,
		SHIFT_DATETIME = 81,
		SHIFT_CASHIER_DROP = 82,
		SHIFT_CASHIER_BANK = 83,
		SHIFT_CASHIER_COUNTS = 84,
		SHIFT_PAYOUT_TIPS = 85,
		SHIFT_SERVER_COUNTS = 86,
		SHIFT_SERVER_TOTALS = 87,
		SHIFT_SERVER_TIPS = 88,
		SHIFT_SERVER_VOIDS = 89,
		SHIFT_TENDER = 90,
		SHIFT_CREDIT = 91,
		SHIFT_REVENUE = 92,
		TERM_SHIFT_HEADER = 93,
		TIME_STAMP = 98,
		TLOG_FILE_ID = 99,
		TLOG_TRANS_HEADER = 199,
		EMP_CLOCK_IN = 101,
		EMP_CLOCK_OUT = 102,
		TIP_PAYOUT = 103,
		SERVER_SHIFT1 = 104,
		SERVER_SHIFT2 = 105,
        SERVER_SHIFT3 = 237,
		CASHIER_SHIFT = 106,
		CASHIER_SHIFT2 = 107,
		LOG_CASH_DATA = 108,
		TERM_SHIFT1 = 109,
		TERM_SHIFT2 = 110,
        TIP_TRANSFER = 111,
        TIP_TRANSFER_EX = 112,
        TIP_TRANSFER_EX2 = 238,
        TIPTRAN_PAYEE = 113,
        LOYALTY_ACCRUAL = 116,
        NO_SALE = 120,
        UNKNOWN = -1,
	}

	/// <summary>
	/// Provides a list of supported serializations of the TransactionData class.
	/// </summary>
	public enum TranDataSerializationType
	{
		/// <summary>
		/// No translation supported.  TransactionData will simply contain a flat
		/// block of inbound data.
		/// </summary>
		None				= 0,
		/// <summary>
		/// Tlog translation.  Assumes the inbound transaction data is a Tlog stream.
		/// </summary>
		Tlog				= 1,
		/// <summary>
		/// LsrStream translation.  
		/// </summary>
		LsrStream			= 2,
		/// <summary>
		/// XmlSerializable.  Indicates the TranData class is serialized with the .Net
		/// XmlSerializer class.  Both endpoints must contain the same schema and data
		/// format in order to support this serialization properly.
		/// </summary>
		XmlSerializable		= 3,
		/// <summary>
		/// Binary_ISerializable.  Indicates the TranData class is serialized with the .Net
		/// BinaryFormatter class, after implementing the ISerializable interface.
		/// </summary>
		Binary_ISerializable = 4
	}
}
