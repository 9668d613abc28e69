/*
 * Requires configuration objects to carry a readable and writable integer Id.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public interface IConfigurationObject
    {
        int Id { get; set; }
    }
}
