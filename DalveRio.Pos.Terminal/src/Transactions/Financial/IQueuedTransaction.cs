/*
 * Wraps a received queue item with remove, abort and dead-queue actions.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public interface IQueuedTransaction<out T>
    {
        T QueuedItem { get; }

        void Remove();

        void Abort();

        void SendToDeadQueue();
    }
}
