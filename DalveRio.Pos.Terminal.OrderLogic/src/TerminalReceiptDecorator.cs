/*
 * Base for steps that take an Order together with the StringBuilder that its receipt text is built
 * in.
 */
using System.Text;

namespace DalveRio.Pos.Terminal.OrderLogic
{
  public abstract class TerminalReceiptDecorator
  {
    public abstract void Process(Transactions.Financial.Order order, StringBuilder stringBuilder);
  }
}
