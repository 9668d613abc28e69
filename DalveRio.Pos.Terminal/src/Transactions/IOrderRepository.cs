using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Terminal.Transactions
{
    /// <summary>
    /// Storage contract for orders, checks, employees, shifts, teams, gift and loyalty accounts and
    /// tlog writing.
    /// </summary>
    public interface IOrderRepository
    {
        /// <summary>
        /// True once Initialize has run; check it before relying on the other members.
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// Toggles whether CafePosWebApi should be writing to SKU.tlog files.
        /// </summary>
        bool DoWriteSkuLog { get; set; }

        /// <summary>
        /// Toggles whether terminal06200 should be writing to GA.tlog files.
        /// </summary>
        bool DoWriteGaLog { get; set; }

        /// <summary>
        /// Toggles whether terminal06200 should be writing to PMS.tlog files.
        /// </summary>
        bool DoWritePmsLog { get; set; }

        /// <summary>
        /// Toggles whether POST Amounts are rounded bankers round or chopped.
        /// </summary>
        bool UseRoundBinForPms { get; set; }

        /// <summary>
        /// List of PMS profit center group(s) on which the TVC (total View charges) posting rule cannot be applied.
        /// </summary>
        List<int> OperaTvcAllowed { get; set; }


        /// <summary>
        /// To be called right away after instantiation.
        /// </summary>
        /// <returns></returns>
        bool Initialize();

        /// <summary>
        /// Retrieve the Terminal.Client record for this device's identifier
        /// </summary>
        /// <param name="terminalId"></param>
        /// <returns>A Terminal.Client or null.</returns>
        TerminalClientInfo FindClientByTerminalId(int terminalId);

        /// <summary>
        /// Resets the transaction log; returns whether the reset succeeded.
        /// </summary>
        bool ResetTlog();

        /// <summary>
        /// Verify validity of the store authorization code
        /// </summary>
        /// <param name="context">The EnterpriseId and StoreId</param>
        /// <param name="terminalId"></param>
        /// <param name="storeAuthCode">A value sent by the device to lookup in the config.</param>
        /// <returns>true if verified valid auth code, false if not found.</returns>
        /// <exception cref="PosFaultException">"Error occurred while validating store authorization code."</exception>
        Task<bool> ValidateStoreAuthCodeAsync(PosContext context, int terminalId, string storeAuthCode);

        /// <summary>
        /// Check whether the open order has previously been saved or not.
        /// </summary>
        /// <param name="enterpriseId"></param>
        /// <param name="storeId"></param>
        /// <param name="checkNumber"></param>
        /// <returns></returns>
        Task<bool> OpenOrderExists(int enterpriseId, int storeId, int checkNumber);

        /// <summary>
        /// Check if the order number already exists in closed orders.
        /// </summary>
        Task<bool> VerifyDuplicateClosedCheckAsync(PosContext context, Order order);

        /// <summary>
        /// Change the open order status to a closed status, currently only changes to void status has been rquired.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="associatedCheckNumber"></param>
        /// <param name="status"></param>
        Task SetCheckStatus(PosContext context, int associatedCheckNumber, OrderStatus status);

        /// <summary>
        /// Get the Order by its order number.
        /// </summary>
        /// <returns>The open check for the order number.</returns>
        OpenCheck GetOrder(int enterpriseId, int storeId, Guid orderGuid);

        /// <summary>
        /// Retrieve the Open Check by its order number.
        /// </summary>
        /// <returns>The open check for the order number.</returns>
        Task<OpenCheck> GetOrderAsync(PosContext context, int checkNumber);

        /// <summary>
        /// Retrieve the Closed Order by its order number.
        /// </summary>
        /// <returns>The closed check for the order number.</returns>
        OrderData GetClosedOrderByCheckNumber(int checkNumber, DateTime? searchDate, int enterpriseId, int storeId);

        /// <summary>
        /// Retrieve the Closed Order by its order number.
        /// </summary>
        /// <returns>The closed check for the order number.</returns>
        Task<OrderData> GetClosedOrderByCheckNumberAsync(PosContext context, int terminalId, int checkNumber, DateTime? searchDate);

        /// <summary>
        /// Retrieve Open checks from profit centers.
        /// </summary>
        /// <returns>OpenCheck </returns>
        List<OpenCheck> GetOrdersFromProfitCenterIds(int[] profitCenterId);

        /// <summary>
        /// Returns an array of stored orders with the table
        /// number. 
        /// </summary>
        /// <param name="enterpriseId"></param>
        /// <param name="storeId"></param>
        /// <param name="tableNumber">Table Identification string</param>
        /// <param name="contains">if true - does a wildcard search for all table numbers containing 'tableNumber'</param>
        /// <returns></returns> 
        List<OpenCheck> GetOrdersByTableNumber(int enterpriseId, int storeId, string tableNumber, bool contains);

        /// <summary>
        /// Retrieve open checks associated with a profit center.
        /// </summary>
        /// <param name="context">Request context values including EnterpriseId and StoreId.</param>
        /// <param name="filter">Filters used to select open checks.</param>
        /// <exception cref="PosFaultException">
        /// Query by Enterprise ID not allowed in a UDM only query."
        /// Query by Store ID not allowed in a UDM only query."
        /// Missing required Sort parameter."
        /// Missing required Sort order."
        /// Invalid value provided for the Sort order."
        /// </exception>
        Task<List<OpenCheckSummary>> GetOpenChecksAsync(PosContext context, OpenCheckRequestFilter filter);

        /// <summary>
        /// Retrieve employee information.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        Task<EmployeeStatus> GetEmployeeStatusAsync(PosContext context, int employeeId);

        /// <summary>
        /// Retrieve employee information.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="employeeId"></param>
        /// <param name="jobCodeId"></param>
        /// <returns></returns>
        Task<EmployeeStatus> LookupEmployeeStatusAsync(PosContext context, int employeeId, int jobCodeId = 0);

        /// <summary>
        /// Retrieve employee information.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cardNumber"></param>
        /// <returns></returns>
        Task<EmployeeStatus> LookupEmployeeStatusAsync(PosContext context, string cardNumber);

        /// <summary>
        /// Set the employee card number.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="employeeId"></param>
        /// <param name="terminalId"></param>
        /// <param name="cardNumber"></param>
        /// <returns></returns>
        Task SetEmployeeCardNumberAsync(PosContext context, int employeeId, int terminalId, string cardNumber);

        /// <summary>
        /// Set the employee password.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="employeeId"></param>
        /// <param name="terminalId"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        Task SetEmployeePasswordAsync(PosContext context, int employeeId, int terminalId, int password);

        /// <summary>
        /// Set the employee's preferred layout.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="employeeId"></param>
        /// <param name="tableLayoutId"></param>
        /// <returns></returns>
        Task<EmployeeStatus> SetEmployeeTableLayoutAsync(PosContext context, int employeeId, int tableLayoutId);

        /// <summary>
        /// Retrieve a list of employee statuses, subject to the profit center parms.
        /// </summary>
        /// <param name="enterpriseId">All queries based on context.</param>
        /// <param name="storeId">All queries based on context.</param>
        /// <param name="profitCenterId">All queries based on context.</param>
        /// <returns></returns>
        Task<List<EmployeeStatus>> GetEmployeeStatusByProfitCenterAsync(int enterpriseId, int storeId, int profitCenterId);

        /// <summary>
        /// Retrieve an employee's job codes.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="employeeId"></param>
        /// <returns>All job codes the employee is assigned.</returns>
        Task<List<EmployeeJobCodeDto>> GetEmployeeJobCodesAsync(PosContext context, int employeeId);

        /// <summary>
        /// Save an order on demand.
        /// </summary>
        /// <param name="recordSaveCheck">Contains checkdata and other things in the old save check details to save the check.</param>
        Task SaveOrderAsync(RecordSaveCheck recordSaveCheck);

        /// <summary>
        /// Voids an order on demand.
        /// </summary>
        /// <param name="recordVoidCheck">Contains checkdata and other things in the old save check details to save the check.</param>
        Task VoidOrderAsync(RecordVoidCheck recordVoidCheck);

        /// <summary>
        /// Tenders an Open Check in the database.
        /// </summary>
        /// <param name="tenderedCheck">Check container object for Open Check, TenderCheckNumber, and originating terminal id.</param>
        Task SaveTenderCheckAsync(RecordTenderCheckData tenderedCheck);

        /// <summary>
        /// Retrieves the last check recalled by terminal id and order guid.
        /// </summary>
        /// <param name="checkNumber">The open check to lookup.</param>
        /// <param name="context">Gets the terminal id from the context. The context operator id will determine UDM or Legacy.</param>
        Task<byte[]> RecallReadonlyCheckAsync(int checkNumber, PosContext context);

        /// <summary>
        /// Retrieves the last check recalled by terminal id and order guid.
        /// </summary>
        /// <param name="orderGuid">Order guid to lookup.</param>
        /// <param name="enterpriseId">Defines which DB to query in a legacy context.</param>
        /// <param name="storeId">Defines which DB to query in a legacy context.</param>
        Task<byte[]> RecallReadonlyCheckAsync(Guid orderGuid, int enterpriseId = 0, int storeId = 0);

        /// <summary>
        /// Retrieves the Productivity Flash report data for the current day
        /// </summary>
        /// <param name="context">Enterprise id and store id</param>
        /// <param name="profitCenterId">The id of the currently signed in profit center</param>
        Task<ProductivityFlashReportData> GetProductivityFlashReportDataAsync(PosContext context, int profitCenterId);

        /// <summary>
        /// Retrieves the Productivity Flash report data for the given time period
        /// </summary>
        /// <param name="context">Enterprise id and store id</param>
        /// <param name="profitCenterId">The id of the currently signed in profit center</param>
        /// <param name="start">The start date-time of the time period</param>
        /// <param name="end">The end date-time of the time period</param>
        Task<ProductivityFlashReportData> GetProductivityFlashReportDataAsync(PosContext context, int profitCenterId, DateTime start, DateTime end);

        /// <summary>
        /// Returns a CheckList object containing lists of check guids that have changed since the passed datetime
        /// </summary>
        /// <param name="dateTime">Date and time to determine the changes from</param>
        /// /// <param name="enterpriseId">Use all enterprises to get changes. Amount might be a lot of data over time.</param>
        /// <param name="storeId">Use all stores to get changes. Amount might be a lot of data over time.</param>
        Task<CheckGuidChanges> GetCheckChangesSinceDateTimeAsync(DateTime dateTime, int enterpriseId = 0, int storeId = 0);

        /// <summary>
        /// Locks orders on demand usually continued from RecallFlags
        /// </summary>
        /// <param name="enterpriseId"></param>
        /// <param name="storeId"></param>
        /// <param name="terminalId"></param>
        /// <param name="orderGuid"></param>
        void LockOrderByTerminal(int enterpriseId, int storeId, int terminalId, Guid orderGuid);
        /// <summary>
        /// Locks orders on demand usually continued from RecallFlags
        /// </summary>
        /// <param name="terminalId"></param>
        /// <param name="checkNumber"></param>
        /// <param name="context"></param>
        Task LockOrderByTerminalAsync(int terminalId, int checkNumber, PosContext context);

        
        /// <summary>
        /// Retrieves local shift services state from the database.
        /// </summary>
        /// <param name="twsUsername">The username TWS is running under.</param>
        LssStateInfo GetLocalShiftServicesState(string twsUsername);

        /// <summary>
        /// Get all open/closed order data
        /// </summary>
        /// <param name="enterpriseId">Where is the dB.</param>
        /// <param name="storeId">Where is the dB.</param>
        /// <param name="lastModifiedDateTime">this date and after.</param>
        /// <returns>OpenAndClosedOrderData</returns>
        OpenAndClosedOrderData GetOrderStateData(int enterpriseId, int storeId, DateTime lastModifiedDateTime);

        /// <summary>
        /// Get the closed order by guid.
        /// </summary>
        /// <param name="orderGuid">Identifier in the database.</param>
        /// <param name="enterpriseId">Where to search in the DB for the order.</param>
        /// <param name="storeId">Where to search in the DB for the order.</param>
        /// <returns>Closed Order</returns>
        OrderData GetClosedOrder(Guid orderGuid, int enterpriseId, int storeId);

        /// <summary>
        /// Get the open order by guid within the given enterprise and store.
        /// </summary>
        OrderData GetOpenOrder(Guid orderGuid, int enterpriseId, int storeId);

        /// <summary>
        /// Team members for a team within one profit center; teams are keyed by team id and profit
        /// center together.
        /// </summary>
        Task<List<TeamEmployee>> GetTeamListAsync(PosContext context, int teamId, int profitCenterId);
        /// <summary>
        /// Replaces the members of a team in one profit center with the list passed.
        /// </summary>
        Task SetTeamListAsync(int enterpriseId, int storeId, List<TeamEmployee> teamMembers, int teamId, int profitCenterId);
        /// <summary>
        /// Removes a team from one profit center.
        /// </summary>
        Task DeleteTeamAsync(PosContext context, int teamId, int profitCenterId);
        /// <summary>
        /// All teams defined for one profit center.
        /// </summary>
        Task<List<Team>> GetAllTeamsByProfitCenterId(PosContext context, int profitCenterId);

        /// <summary>
        /// Whether order sequence numbers are restricted for this profit center.
        /// </summary>
        Task<bool> IsProfitCenterSequenceNumberRestricted(PosContext context, int profitCenterId);
        /// <summary>
        /// Highest order sequence number allowed for the context.
        /// </summary>
        Task<int> GetMaximumSequenceNumber(PosContext context);
        /// <summary>
        /// Next order sequence number to hand out for the profit center.
        /// </summary>
        Task<int> GetNextCheckOrderSequenceNumber(PosContext context, int profitCenterId);
        /// <summary>
        /// Stores the order number as the current sequence number for the profit center.
        /// </summary>
        Task SetCheckOrderSequenceNumber(PosContext context, int profitCenterId, int orderNumber);

        
        /// <summary>
        /// Retrieves the shift data for the terminal.  Creates the first one if it does not exist/
        /// </summary>
        Task<TerminalShiftIdData> GetOrCreateTerminalShiftIdData(PosContext context, int terminalId, int profitCenterId);

        /// <summary>
        /// Retrieves the prior terminal shift id data id data from the Xml_Report_Shift_Register table.
        /// </summary>
        Task<TerminalShiftIdData> GetPreviousTerminalShiftIdData(PosContext context, int terminalId);

        /// <summary>
        /// Retrieves the shift data for the terminal.
        /// </summary>
        Task<EmployeeShiftIdData> GetOrCreateEmployeeShiftIdData(PosContext context, int employeeId);

        /// <summary>
        /// Retrieves the prior employee shift id data id data from the Xml_Report_Shift_By_Employee table.
        /// </summary>
        Task<EmployeeShiftIdData> GetPreviousEmployeeShiftIdData(PosContext context, int employeeId);

        /// <summary>
        /// Retrieves the current employee shift ID data from the Xml_Report_Shift_By_Employee table.
        /// </summary>
        Task<List<EmployeeShiftIdData>> GetAllEmployeeCurrentShiftIdsAsync(PosContext context);

        /// <summary>
        /// Retrieves the employee shift report settings, which determine the specific report layout method
        /// </summary>
        Task<EmployeeShiftReportSettings> FindEmployeeShiftSettings(PosContext context, int employeeId, int profitCenterId);

        /// <summary>
        /// Return count of open checks where id can represent either an employee id or a terminal id depending on the value of forTerminal.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="id"></param>
        /// <param name="forTerminal"></param>
        Task<int> FindOpenCheckCount(PosContext context, int id, bool forTerminal = false);

        /// <summary>
        /// Set the employee's current shift id and date, usually just after a shift reset (technically, when the Employee.ClockIn transaction is received)
        /// </summary>
        Task SetEmployeeShiftAsync(int enterpriseId, int storeId, EmployeeShiftIdData fromEmployeeShiftData);

        /// <summary>
        /// Retrieves Employee shift report data for a specific employee shift id.
        /// </summary>
        Task<EmployeeShiftData> GetEmployeeShiftDataByShiftIdAsync(PosContext context, EmployeeShiftIdData shiftIdData, bool excludeCollections = false);

        /// <summary>
        /// Returns a list of shift register item counts for this enterprise/store.  The method 'condenses' each shift reset event within a five minute period into one report event.
        /// </summary>
        Task<List<ShiftListData>> GetShiftResetListAsync(PosContext context);

        /// <summary>
        /// Retrieves Terminal shift report data for a specific terminal shift id.
        /// </summary>
        Task<TerminalShiftData> GetTerminalShiftDataByShiftIdAsync(PosContext context, TerminalShiftIdData shiftIdData);

        /// <summary>
        /// Scheduled task generate shift to reset employee's current shift register ids.
        /// </summary>
        /// <param name="enterpriseId"></param>
        /// <param name="storeId"></param>
        Task GenerateShiftResetAsync(int enterpriseId, int storeId);

        /// <summary>
        /// Add an employee clocked in task to a queue so the transaction can be handled without delay. Could be inherited by data access tools with objects maintaining the queue.
        /// </summary>
        Task SaveEmployeeClockInAsync(PosContext context, RecordClockIn clockIn);

        /// <summary>
        /// Add an employee clocked out task to a queue so the transaction can be handled without delay. Could be inherited by data access tools with objects maintaining the queue.
        /// </summary>
        Task SaveEmployeeClockOutAsync(PosContext context, RecordClockOut clockOut);


        /// <summary>
        /// Add a binary transaction to the tlog as a byte array.
        /// </summary>
        /// <param name="lsrRequestType"></param>
        /// <param name="data"></param>
        Task SaveTransactionBinaryData(LsrRequestType lsrRequestType, byte[] data);

        /// <summary>
        /// Queue up a no-sale transaction.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="noSale"></param>
        Task SaveNoSaleAsync(PosContext context, RecordNoSale noSale);

        /// <summary>
        /// Queue up a log cash transaction.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="logCash"></param>
        Task SaveLogCashAsync(PosContext context, RecordLogCash logCash);
        /// <summary>
        /// Queue up a tip payout transaction.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="tipPayout"></param>
        Task SaveTipPayoutAsync(PosContext context, RecordTipPayout tipPayout);

        /// <summary>
        /// Queue up a tip transfer transaction.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="tipTransfer"></param>
        Task SaveTipTransferAsync(PosContext context, RecordTipTransfer tipTransfer);


        /// <summary>
        /// Persist an employee shift reset.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="recordShiftReset"></param>
        Task PersistEmployeeShiftResetAsync(PosContext context, RecordEmployeeShiftReset recordShiftReset);

        /// <summary>
        /// Persist an terminal shift reset.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="recordShiftReset"></param>
        Task PersistTerminalShiftResetAsync(PosContext context, RecordTerminalShiftReset recordShiftReset);

        /// <summary>
        /// Queue up an exception to persist in the tlog.
        /// </summary>
        /// <param name="data"></param>
        void WriteExceptionTlog(ExceptionTlogData data);





        /// <summary>
        /// Resets the check number so it can be re-used if this task fails.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="checkNumber"></param>
        /// <returns></returns>
        Task DeleteOpenCheckAsync(PosContext context, int checkNumber);


        /// <summary>
        /// Finds a link between the profit center and the group passed
        /// </summary>
        /// <param name="context"></param>
        /// <param name="profitCenterId"></param>
        /// <param name="profitCenterGroupId"></param>
        /// <returns></returns>
        Task<bool> IsProfitCenterInGroup(PosContext context, int profitCenterId, int profitCenterGroupId);

        /// <summary>
        /// Find all of the Gift Card and Loyalty database accounts that match the search string and type of search.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="search">String to search for.</param>
        /// <param name="searchType">Define whether searching all GiftCard and Loyalty accounts, or just one.</param>
        /// <param name="exactMatch">Define whether search string must match entire name (true) or can be slightly different (false).</param>
        /// <returns></returns>
        Task<List<GaAccountLookup>> FindGaAccountsByName(PosContext context, string search, byte searchType, bool exactMatch);

        /// <summary>
        /// Find the Gift Card or Loyalty database account corresponding to the accountNumber passed.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="accountNumber">Account Number to search by</param>
        /// <returns>Account with the matching account number</returns>
        Task<GaAccountLookup> FindGaAccountsByNumber(PosContext context, string accountNumber);

        /// <summary>
        /// Find the Gift Card or Loyalty database account corresponding to the id and authorization type passed.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="id">Id of the account (not AccountNumber)</param>
        /// <param name="authType">0 | GiftCard 11 | Loyalty</param>
        /// <returns>The account matching the id and account type</returns>
        Task<GaAccountLookup> FindGaAccountsByIdAndAuthType(PosContext context, int id, byte authType);

        /// <summary>
        /// Subtract the amount from the balance of the given account based on authType. This update is used when closing a check.
        /// </summary>
        /// <param name="context">Context used to determine which DB to run update from</param>
        /// <param name="id">NOT account number - Id</param>
        /// <param name="authType">0 | GiftCard 11 | Loyalty</param>
        /// <param name="authAmount">The authorized amount for the account</param>
        /// <param name="chargedAmount">The amount deducted from the account balance</param>
        /// <param name="isTenderCapture">True if updating balance in closed check, False if updating balance on order open</param>
        Task<decimal> UpdateGaAccountBalances(PosContext context, int id, byte authType, decimal authAmount, decimal chargedAmount, bool isTenderCapture);

        /// <summary>
        /// Write to the GiftCard transaction log. Inheritors can override and put their code in this function
        /// </summary>
        /// <param name="context"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        bool WriteGaLog(PosContext context, GaLogDataDto data);

        /// <summary>
        /// Write one line of text to the SKU transaction log; returns whether it was written.
        /// </summary>
        bool WriteSkuLog(PosContext context, string data);

        /// <summary>
        /// Write a PMS posting record to the PMS log for the given posting file index; returns
        /// whether it was written.
        /// </summary>
        bool WritePmsLog(PosContext context, PMS_LOG_DATA2 data, uint postingFileIndex);

    }
}
