/*
 * Typed collection of order packages, adding nothing to its generic base.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class OrderPackageCollection : OrderCollection<OrderPackage>
    {
    }
}
