/*
 * Builds a plain fallback receipt: a fixed banner, one line per item with its id and total price,
 * the subtotal formatted with the terminal's currency divisor, and one line per payment. Every
 * exception is caught and turned into a fixed failure message, so the method returns a string on
 * both paths.
 */
using System.Linq;
using System.Text;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Utilities;
using log4net;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts
{
  public static class RawOrderReceipt
  {
    public static string Create(Transactions.Financial.Order order, TerminalInstanceAttributes terminalAttributes)
    {
      try
      {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.AppendLine("********************************");
        stringBuilder.AppendLine("This is a backup receipt.");
        stringBuilder.AppendLine("This is used by order APIs when");
        stringBuilder.AppendLine("the standard receipt creation fails.");
        stringBuilder.AppendLine("********************************");
        stringBuilder.AppendLine();
        foreach (Transactions.Financial.OrderItem orderItem in order.Items)
          stringBuilder.AppendLine(string.Format("Item {0} {1}", orderItem.Id, orderItem.TotalPrice));
        stringBuilder.AppendLine();
        stringBuilder.AppendLine();
        // Append followed by the empty AppendLine keeps the formatted subtotal alone on its line.
        stringBuilder.Append(order.set_SUBTOT_check_amt.ToMoney(terminalAttributes.CurrencyDivisor));
        stringBuilder.AppendLine();
        foreach (Transactions.Financial.Payment payment in order.Payments)
          stringBuilder.AppendLine(string.Format("Tender ID {0} {1}", payment.Id, payment.PaymentAmount));
        return stringBuilder.ToString();
      }
      catch
      {
        // Returned for any exception, including a null order or null terminal attributes.
        return "Failure to create receipt text.\nThis could mean missing configuration.";
      }
    }
  }
}
