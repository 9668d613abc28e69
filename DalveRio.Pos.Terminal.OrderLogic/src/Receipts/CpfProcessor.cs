/*
 * Declares a class with no members, so it holds no state or behavior.
 */
namespace DalveRio.Pos.Terminal.OrderLogic.Receipts
{
  public class CpfProcessor
  {
  }
}
