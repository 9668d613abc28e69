/*
 * Base for steps that take an Order through Process and return nothing.
 */
namespace DalveRio.Pos.Terminal.OrderLogic
{
  public abstract class OrderDecorator
  {
    public abstract void Process(Transactions.Financial.Order order);
  }
}
