/*
 * Declares the receipt base, which writes into a StringBuilder the caller supplies. Also declares
 * KitchenChit, which lists each order item id with its modifier ids indented below.
 */
using System.Text;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts
{
  public abstract class OrderReceipt
  {
    public abstract void GenerateReceipt(Order order, StringBuilder receipt, int seatIndex = 0);

    public ITerminalConfigurationProvider ConfigurationProvider { get; set; }

    public ITerminalIntlText IntlText { get; set; }

    public TerminalInstanceAttributes TerminalAttributes { get; set; }
  }

  public class KitchenChit : KitchenReceipt
  {
    /// <summary>
    /// Ignores seatIndex and every configuration property, so the output depends only on item and
    /// modifier ids. For example, item 5 with modifier 9 yields "MI 5" and then "   Mod 9".
    /// </summary>
    public override string Generate(Order order, int seatIndex = 0)
    {
      StringBuilder stringBuilder = new StringBuilder();
      foreach (OrderItem orderItem in order.Items)
      {
        stringBuilder.AppendLine(string.Format("MI {0}", orderItem.Id));
        foreach (OrderItemModifier modifier in orderItem.Modifiers)
          stringBuilder.AppendLine(string.Format("   Mod {0}", modifier.Id));
      }
      // The escaped literal appends the four characters \n\n as text, followed by a real line
      // break.
      stringBuilder.AppendLine("\\n\\n");
      return stringBuilder.ToString();
    }
  }
}
