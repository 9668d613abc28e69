namespace DalveRio.Pos.Utilities.EjLogging
{
    /// <summary>
    /// Sends messages to the event journal.
    /// </summary>
    public interface IEjMessenger
    {
        /// <summary>
        /// Sends an EventJournal message.
        /// </summary>
        /// <param name="message">Event Journal message to send.</param>
        void Send(EjMessage message);
    }
}
