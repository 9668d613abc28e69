using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Terminal.OrderLogic
{
  /// <summary>
  /// Tries each candidate discount on the order one at a time and returns the one that lowers the
  /// remaining balance the most, limited by the profit center's per-check cap.
  /// </summary>
  public class BestDiscountApplicableFilter
  {
    readonly TerminalInstanceAttributes _terminalAttributes;
    private readonly ITerminalConfigurationProvider _configurationProvider;
    readonly OrderBuilder _orderBuilder;

    public BestDiscountApplicableFilter(TerminalInstanceAttributes terminalAttributes,
      ITerminalConfigurationProvider configurationProvider,
      OrderBuilder orderBuilder)
    {
      _terminalAttributes = terminalAttributes;
      _configurationProvider = configurationProvider;
      _orderBuilder = orderBuilder;
    }

    #region public methods


    public BestDiscountResult FindBestDiscount(Order order, List<int> discountsToConsider)
    {
      // The builder must be bound to this order before discounts are added and removed, and
      // subtotals must be current so the starting balance is right.
      _orderBuilder.InitializeFromOrder(order);
      OrderCalculator.UpdateOrderSubtotalFields(order);

      var results = new List<BestDiscountResult>(discountsToConsider.Count);

      // Throws if the order's profit center is missing from configuration.
      var profitCenter = _configurationProvider.GetProfitCenters(_terminalAttributes).First(p => p.ProfitCenterId == order.ProfitCenterId);
      int profitCenterCap = profitCenter.MaximumDiscountLimitPerCheck;
      long originalBalance = _orderBuilder.Calculator.GetRemainingBalance(order, true);

      foreach (int discountId in discountsToConsider)
      {
          var discount = _configurationProvider.GetDiscounts(_terminalAttributes).FirstOrDefault(d => d.Id == discountId);
          if (discount == null)
              throw new DalveRio.Pos.Terminal.Configuration.ConfigurationNotFoundException(ConfigurationAttributeTypes.Discount, discountId, "Discount");

          //Can't determine eligibility on prompt for amount discounts since the amount is not know yet, exclude those
          if (discount.IsPromptForAmount)
              continue;

        // Adding the discount mutates the order; the balance is read right after and the discount
        // is then removed, so each candidate is measured against the same starting balance.
        _orderBuilder.AddDiscountToOrder(discountId, _terminalAttributes.CurrentEmployeeId);

        var applicableDiscount = new BestDiscountResult
        {
          Id = discountId,
          ProfitCenterCap = profitCenterCap,
          InBalance = originalBalance,
          OutBalance = _orderBuilder.Calculator.GetRemainingBalance(order, true)
        };
        results.Add(applicableDiscount);

        //Put the order back to its original state for next iteration.
        if (order.Discounts.Count > 0)
          _orderBuilder.RemoveDiscountFromOrder(order.Discounts.Last());
      }

      //At this point, we need to pick the discount with the highest applicable value.
      //In the event of a tie, take the first ID in the list of best discounts so far.
      long highestValue = 0;
      // Stays 0 when no candidate saves anything; the lookup below then finds a result only if one
      // has Id 0, otherwise it returns null. An empty list or all prompt-for-amount discounts gives
      // the same outcome.
      int highestDiscId = 0;
      foreach (var bestDisc in results)
      {
        // Strict greater-than keeps the earliest discount on a tie.
        if (bestDisc.ApplicableValue > highestValue)
        {
          highestValue = bestDisc.ApplicableValue;
          highestDiscId = bestDisc.Id;
        }
      }

      var bestDiscountObject = results.FirstOrDefault(d => d.Id == highestDiscId);

      return bestDiscountObject;
    }

    #endregion

    #region private properties and methods

    public  class BestDiscountResult
    {
      public int Id { get; set; }
      public long InBalance { get; set; }
      public long OutBalance { get; set; }
      public int ProfitCenterCap { get; set; }

      /// <summary>
      /// Savings from this discount, capped by the profit center limit; a cap of 0 means no limit.
      /// Example: in 1000, out 700, cap 200 gives 200; with cap 0 it gives 300.
      /// </summary>
      public long ApplicableValue
      {
        get
        {
          long applValue = InBalance - OutBalance;
          
          //For our purposes, any negative applicable value significant.
          //What we desire to maximize in this class is the true total money
          //out factor so we don't need to check for a negative value.
          //It is handled later.

          if (ProfitCenterCap == 0)
            return applValue;
           
          return (applValue > ProfitCenterCap) ? ProfitCenterCap : applValue;
        }
      }
    }

    #endregion
  }
}
