using System;
using System.Threading.Tasks;
using DalveRio.DomainObjects;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;


namespace DalveRio.Pos.Terminal.Transactions
{
    /// <summary>
    /// A provider that serves the LSR processing with the data it needs from the local device, or LSS services.
    /// </summary>
    public interface ILsrTransactionProvider
    {
        /// <summary>
        /// Retrieve the team by the team ID.
        /// </summary>
        /// <param name="terminalAttributes"></param>
        /// <param name="teamId"></param>
        /// <param name="profitCenterId"></param>
        /// <returns></returns>
        TeamListResponse GetTeamByTeamId(TerminalInstanceAttributes terminalAttributes, int teamId, int profitCenterId);
        /// <summary>
        /// Add a paid order to the data store.
        /// </summary>
        /// <param name="terminalAttributes"></param>
        /// <param name="order"></param>
        /// <returns>A response object having Success = true and a valid OrderId, or Success = false with a PosFaultException</returns>
        LsrTransactionProviderResponse ProcessTenderedCheck(TerminalInstanceAttributes terminalAttributes, Order order);
        /// <summary>
        /// Add a paid order to the data store.
        /// </summary>
        /// <param name="terminalAttributes"></param>
        /// <param name="order"></param>
        /// <returns>A response object having Success = true and a valid OrderId, or Success = false with a PosFaultException</returns>
        Task<LsrTransactionProviderResponse> ProcessTenderedCheckAsync(TerminalInstanceAttributes terminalAttributes, Order order);

        /// <summary>
        /// Load a read only check. No checks will be locked or unlocked.
        /// </summary>
        /// <param name="terminalAttributes"></param>
        /// <param name="orderGuid"></param>
        /// <returns></returns>
        Task<RecallOpenCheckResponse> RecallReadonlyCheckAsync(TerminalInstanceAttributes terminalAttributes, Guid orderGuid);

        /// <summary>
        /// Retrieve an open check.
        /// </summary>
        /// <para name="lockAfterRecall">This will call LockOrderByTerminal after the transaction is successful.</para>
        /// <returns>An open check for the terminal with the Guid and status Open.</returns>
        RecallOpenCheckResponse RecallCheck(TerminalInstanceAttributes terminalAttributes, int terminalId, Guid orderGuid, bool breakLock, bool lockAfterRecall);
        /// <summary>
        /// Retrieve an open check.
        /// </summary>
        /// <para name="lockAfterRecall">This will call LockOrderByTerminal after the transaction is successful.</para>
        /// <returns>An open check for the terminal with the Guid and status Open.</returns>
        Task<RecallOpenCheckResponse> RecallCheckAsync(TerminalInstanceAttributes terminalAttributes, int terminalId, Guid orderGuid, bool breakLock, bool lockAfterRecall);

        /// <summary>
        /// Save an open check.
        /// 
        /// These are only used in ICD context:
        /// - If an order number already exist in the db from a different profit center... 
        /// - If a table number is assigned to the check, which is already used by another open check from a different profit center...
        /// - Existing item is picked up or processed while the check is locked.
        /// - Order has already been fired to the kitchen and a change in the open check that would require a kitchen print:  
        ///   the entire check will be marked for Actions      
        /// </summary>
        /// <param name="terminalAttributes"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        Task<LsrTransactionProviderResponse> ProcessSaveCheckAsync(TerminalInstanceAttributes terminalAttributes, Order order);
        /// <summary>
        /// VOID a check that has been previoulsy saved.  Only to be called on an Open Check.
        /// </summary>
        /// <param name="terminalAttributes"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        Task<LsrTransactionProviderResponse> ProcessVoidCheckAsync(TerminalInstanceAttributes terminalAttributes, Order order);

        /// <summary>
        /// Retrieve the local shift services online state. This call is always to the local IIS (terminal 11700).
        /// </summary>
        /// <param name="twsUsername">The username terminal 11700 is running under.</param>
        /// <returns></returns>
        bool IsLocalShiftServicesOffline(string twsUsername);

        /// <summary>
        /// Retrieve the Oracles Document No that can be sent to Simphony Zeal processing. The terminal transaction/request
        /// type will be the LsrRequestType.GetDocumentNo, which means there is another related business object, GetDocumentNoRequest.
        /// The GetDocumentNoRequest contains the a token received from the Simphony Zeal EGateway(S6.0 provider), and the
        /// LSR request from the calling point in the processing where the document no was needed. The document no will be selected
        /// by the Simphony API and returned in the GetDocumentNoResponse.
        /// </summary>
        /// <param name="terminalAttributes"></param>
        /// <param name="request">Token of payment and LSR request where checkout occurred.</param>
        /// <returns></returns>
        FiscalNumberResponse GetFiscalNumber(TerminalInstanceAttributes terminalAttributes, FiscalNumberRequest request);

        /// <summary>
        /// Acknowledge/update the processing status to Simphony processing. Shortly after the FISCNO is retrieved
        /// from the GetFiscalNumber, the terminal responder will ack the processing had begun. When the LSR caller
        /// gets an affirmation of its own request, the responder sends a second ack that processing was successfully
        /// completed.  The token will be used to update a status table in the database.
        /// </summary>
        /// <param name="terminalAttributes"></param>
        /// <param name="request">The token identifying any LSR caller, and the status/result of that request.</param>
        /// <returns></returns>
        FiscalNumberResponse AcknowledgeFiscalNumber(TerminalInstanceAttributes terminalAttributes, AckFiscalNumberRequest request);
    }
}
