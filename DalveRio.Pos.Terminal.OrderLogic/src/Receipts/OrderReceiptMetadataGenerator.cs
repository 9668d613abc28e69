/*
 * Fills an Order with the display data its receipt needs by looking up each id in the terminal
 * configuration. Fill sets the server and cashier names, copies the profit center's header and
 * footer lines, resolves the check type and labels items and modifiers. It then names payments,
 * taxes, gratuities and service charges, and sets HasReceiptInfo last. Most of these lookups use
 * First, so an id absent from configuration throws and leaves the order partly filled. A missing
 * profit center throws ConfigurationNotFoundException instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts
{
  public class OrderReceiptMetadataGenerator
  {
    /// <summary>
    /// Set by Fill from the terminal's first configured language.
    /// </summary>
    private string _language;

    public ITerminalConfigurationProvider ConfigurationProvider { get; set; }

    public ITerminalIntlText IntlText { get; set; }

    public TerminalInstanceAttributes TerminalAttributes { get; set; }

    public OrderReceiptMetadataGenerator(
      ITerminalConfigurationProvider terminalConfigurationProvider,
      ITerminalIntlText intlText,
      TerminalInstanceAttributes terminalAttributes)
    {
      this.ConfigurationProvider = terminalConfigurationProvider;
      this.IntlText = intlText;
      this.TerminalAttributes = terminalAttributes;
    }

    public void Fill(Order order)
    {
      // Assumes the terminal has at least one language configured.
      this._language = this.TerminalAttributes.Languages[0];
      order.Server = this.GetServerName(order);
      // When the server and cashier are the same employee, the server name is reused and no second
      // lookup runs. For example, ServerId 12 and CashierId 12 both print the server's name.
      order.Cashier = order.ServerId == order.CashierId ? order.Server : this.GetCashierName(order);
      ProfitCenter profitCenter = this.GetProfitCenter(order);
      order.ProfitCenter = new ReceiptProfitCenter()
      {
        Name = profitCenter.Name,
        HeaderLine1 = profitCenter.CheckHeaderLine1,
        HeaderLine2 = profitCenter.CheckHeaderLine2,
        HeaderLine3 = profitCenter.CheckHeaderLine3,
        HeaderLine4 = profitCenter.CheckHeaderLine4,
        HeaderLine5 = profitCenter.CheckHeaderLine5,
        FooterLine1 = profitCenter.CheckFooterLine1,
        FooterLine2 = profitCenter.CheckFooterLine2,
        FooterLine3 = profitCenter.CheckFooterLine3,
        FooterLine4 = profitCenter.CheckFooterLine4,
        FooterLine5 = profitCenter.CheckFooterLine5,
        Description = profitCenter.Description
      };
      // First throws if no configured check type matches CheckTypeId.
      order.CheckType = this.ConfigurationProvider.GetCheckTypes(this.TerminalAttributes).First<CheckType>(c => c.Id == order.CheckTypeId).Name;
      this.AddMenuItems(order);
      foreach (Payment payment in (List<Payment>) order.Payments)
      {
        // Tenders are fetched again for each payment, and a TenderId missing from configuration
        // throws.
        Configuration.Tender tender = this.ConfigurationProvider.GetTenders(this.TerminalAttributes).First<Configuration.Tender>(t => t.Id == payment.TenderId);
        payment.Name = tender.Name;
        // Only credit card payments get IsCreditCard. A card payment without CreditCardData keeps
        // its existing masked number.
        if (payment.PaymentType == TenderClass.CreditCard)
        {
          payment.IsCreditCard = true;
          if (payment.CreditCardData != null)
            payment.MaskedCreditCardNumber = payment.CreditCardData.MaskedCardNumber;
        }
      }
      foreach (Transactions.Financial.Tax tax in (List<Transactions.Financial.Tax>) order.Taxes)
      {
        Transactions.Financial.Tax t = tax;
        Configuration.Tax tax1 = this.ConfigurationProvider.Taxes(this.TerminalAttributes).First<Configuration.Tax>(f => f.Id == t.Id);
        t.Description = tax1.Name;
        t.IsFixAmount = tax1.IsFixedAmount;
        // Percent is set only for percentage taxes; fixed-amount taxes keep their existing
        // Percent.
        if (!tax1.IsFixedAmount)
          t.Percent = tax1.PercentAsDecimal;
      }
      foreach (Transactions.Financial.Gratuity gratuity in (List<Transactions.Financial.Gratuity>) order.Gratuities)
      {
        Transactions.Financial.Gratuity g = gratuity;
        Configuration.Gratuity gratuity1 = this.ConfigurationProvider.GetGratuities(this.TerminalAttributes).First<Configuration.Gratuity>(t => t.Id == g.Id);
        g.Description = gratuity1.Description;
        g.IsFixedAmount = gratuity1.IsFixedAmount;
      }
      // Service charges are resolved against the same gratuity configuration as gratuities,
      // matched by id.
      foreach (Transactions.Financial.Gratuity serviceCharge in (List<Transactions.Financial.Gratuity>) order.ServiceCharges)
      {
        Transactions.Financial.Gratuity sc = serviceCharge;
        Configuration.Gratuity gratuity1 = this.ConfigurationProvider.GetGratuities(this.TerminalAttributes).First<Configuration.Gratuity>(t => t.Id == sc.Id);
        sc.Description = gratuity1.Description;
        sc.IsFixedAmount = gratuity1.IsFixedAmount;
      }
      // Reached only when every lookup above succeeds; an exception leaves this flag at its
      // earlier value.
      order.HasReceiptInfo = true;
    }

    /// <summary>
    /// Returns null when ServerId is 0 or below, or when GetEmployeeById returns null.
    /// </summary>
    private string GetServerName(Order order)
    {
      if (order.ServerId > 0)
      {
        Configuration.Employee employeeById = this.ConfigurationProvider.GetEmployeeById(this.TerminalAttributes, order.ServerId);
        if (employeeById != null)
          return employeeById.POSName;
      }
      return (string) null;
    }

    private string GetCashierName(Order order)
    {
      // Returns null when CashierId is 0 or below; otherwise it returns the employee's POSName.
      return order.CashierId > 0 ? this.ConfigurationProvider.GetEmployeeById(this.TerminalAttributes, order.CashierId).POSName : (string) null;
    }

    private ProfitCenter GetProfitCenter(Order order)
    {
      // Uses FirstOrDefault plus an explicit throw, so a missing profit center raises
      // ConfigurationNotFoundException carrying its id, not a LINQ error.
      ProfitCenter profitCenter = this.ConfigurationProvider.GetProfitCenters(this.TerminalAttributes).FirstOrDefault<ProfitCenter>(p => p.ProfitCenterId == order.ProfitCenterId);
      if (profitCenter != null)
        return profitCenter;
      throw new ConfigurationNotFoundException(11, order.ProfitCenterId, "Profit Center");
    }

    private void AddMenuItems(Order order)
    {
      // Meal periods are loaded once into a list and then searched for every item.
      List<MealPeriod> list = this.ConfigurationProvider.GetMealPeriods(this.TerminalAttributes).ToList<MealPeriod>();
      foreach (OrderItem orderItem in (List<OrderItem>) order.Items)
      {
        Item itemById = this.ConfigurationProvider.GetItemById(this.TerminalAttributes, orderItem.Id);
        // An item is hidden only when configuration turns off check printing and its price is 0.
        // For example, IsPrintOnCheck false with Price 250 still prints. Hidden items get no
        // prefix, label or modifier text.
        orderItem.HideOnReceipt = !itemById.IsPrintOnCheck && orderItem.Price == 0;
        if (!orderItem.HideOnReceipt)
        {
          MealPeriod mealPeriod = list.FirstOrDefault<MealPeriod>(m => m.Id == orderItem.MealPeriodId);
          // An unknown MealPeriodId leaves ItemLabelPrefix unchanged.
          if (mealPeriod != null)
            orderItem.ItemLabelPrefix = mealPeriod.ReceiptCode;
          // Falls back to the item id, e.g. "Item 42", when no receipt label is configured.
          orderItem.ReceiptText = string.IsNullOrEmpty(itemById.ReceiptLabel) ? string.Format("Item {0}", orderItem.Id) : itemById.ReceiptLabel;
          foreach (OrderItemModifier modifier in (List<OrderItemModifier>) orderItem.Modifiers)
          {
            Modifier modifierById = this.ConfigurationProvider.GetModifierById(this.TerminalAttributes, modifier.Id);
            // Modifiers are hidden by the print flag alone, regardless of price. A printable
            // modifier without a name falls back to text such as "Mod 7".
            modifier.HideOnReceipt = !modifierById.IsPrintToCheck;
            if (modifierById.IsPrintToCheck)
              modifier.ReceiptText = string.IsNullOrEmpty(modifierById.Name) ? string.Format("Mod {0}", modifier.Id) : modifierById.Name;
          }
        }
      }
    }
  }
}
