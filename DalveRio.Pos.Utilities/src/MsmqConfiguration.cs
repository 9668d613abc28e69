namespace DalveRio.Pos.Utilities
{
    using System.Messaging;

    /// <summary>
    /// Creates the local private MSMQ queues that the POS services read (Windows only).
    /// </summary>
    public static class MsmqConfiguration
    {
        /// <summary>
        /// Creates the transactional private queue when it is missing and gives the account full
        /// control of it.
        /// </summary>
        public static void CreateQueue(string queueName, string userName)
        {
            var path = $@".\private$\{queueName}";
            using (var queue = MessageQueue.Exists(path) ? new MessageQueue(path) : MessageQueue.Create(path, true))
            {
                queue.SetPermissions(userName, MessageQueueAccessRights.FullControl, AccessControlEntryType.Allow);
            }
        }
    }
}
