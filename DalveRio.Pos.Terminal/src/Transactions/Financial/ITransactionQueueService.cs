/*
 * Queues transactions of type T and receives the next one as an IQueuedTransaction.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public interface ITransactionQueueService<T>
    {
        IQueuedTransaction<T> ReceiveNextTransaction();

        void QueueTransaction(T transaction);
    }
}
