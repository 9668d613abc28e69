using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.Client.DataAccess
{
    /// <summary>
    /// Order storage for the terminal, with LSR and LSS queues, check lookups and purges.
    /// </summary>
    public interface IRltRepository : IOrderRepository
    {
        IClientConnectManager ConnectManager { get; set; }
        int GetQueuedItemCount();
        QueuedLsrRequest GetQueuedItem();
        void RemoveFromQueued(long id);

        /// <summary>
        /// This is definitive evaluation.
        /// </summary>
        bool OpenCheckExistsByGuid(Guid id);

        /// <summary>
        /// This is definitive evaluation.
        /// </summary>
        bool ClosedCheckExistsByGuid(Guid id);

        /// <summary>
        /// Takes the caller's connection and transaction so the queued upload can commit or roll
        /// back together with that caller's work.
        /// </summary>
        Task QueueLsrUpload(QueuedLsrRequest message, SqlConnection connection, SqlTransaction transaction);

        void PurgeCloseChecksByDate(DateTime dateTime);

        /// <summary>
        /// Returns the stored check as raw bytes; the format is decided by the implementation.
        /// </summary>
        byte[] FindOpenCheck(int checkNumber);

        byte[] FindClosedCheck(int checkNumber);

        void PurgeOpenChecksByCheckNumber(int checkNumber);

        void PurgeOpenChecksByProfitCenter(int profitCenterId);

        void PurgeClosedChecksByProfitCenter(int profitCenterId);

        void PurgeEmployeeShiftClockData(int employeeId);

        void PurgeTerminalShiftData(int terminalId);

        /// <summary>
        /// Returns the queue counts.
        /// </summary>
        /// <returns>
        /// item 1 is the lss queue, item 2 is the deadletter queue
        /// </returns>
        Tuple<int, int> GetLssQueueCounts();

        /// <summary>
        /// Moves the next message from the LSS Queue to the Deadletter queue
        /// </summary>
        /// <returns>The messages bookmark</returns>
        long MoveLssMessageToDeadLetter();

        /// <summary>
        /// Moves all the messages having the specified check number in the transaction message to the Deadletter queue and purges them from LSS Queue
        /// </summary>
        /// <returns>The number of messages moved</returns>
        int MoveLssMessageToDeadLetter(int checkNumber);
    }
}
