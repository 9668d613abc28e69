namespace DalveRio.Pos.Terminal.OrderLogic
{
  public partial class OrderCalculator
  {
  }
}
