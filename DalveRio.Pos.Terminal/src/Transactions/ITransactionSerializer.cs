/*
 * Converts objects of reference type T to byte arrays and back.
 */
namespace DalveRio.Pos.Terminal.Transactions
{
    public interface ITransactionSerializer<T> where T : class
    {
        byte[] Serialize(T data);

        T DeSerialize(byte[] serializationInfo);
    }
}
