/*
 * Lists three encryption methods stored as bytes, with Seed at zero.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public enum EncryptionMethod : byte
    {
        Seed = byte.MinValue,
        Session = 1,
        DEK = 2
    };
}
