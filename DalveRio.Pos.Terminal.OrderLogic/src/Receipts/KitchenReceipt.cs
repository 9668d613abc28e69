/*
 * Base for kitchen print output. Subclasses turn an Order into text through Generate and can draw
 * on the configuration, text and terminal attributes set on the properties.
 */
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts
{
  public abstract class KitchenReceipt
  {
    public IKitchenPrintingConfigurationProvider ConfigurationProvider { get; set; }

    public ITerminalIntlText IntlText { get; set; }

    public TerminalInstanceAttributes TerminalAttributes { get; set; }

    public abstract string Generate(Order order, int seatIndex = 0);
  }
}
