using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;
using Discount = DalveRio.Pos.Terminal.Configuration.Discount;

namespace DalveRio.Pos.Terminal.OrderLogic
{
  /// <summary>
  /// Decides whether a discount's rule constraints allow it on an item. Results are 1 for included,
  /// -1 for excluded and 0 for no constraint. Lookups are cached in instance fields between calls,
  /// so one instance should not serve concurrent calls.
  /// </summary>
  public class DiscountRuleFilter
  {
    readonly TerminalInstanceAttributes _terminalAttributes;
    private readonly ITerminalConfigurationProvider _configurationProvider;

    private DiscountRule _discountRule;
    private DiscountRuleConstraint _ruleConstraint;
    private Discount _discount;
    private long _currIndex;

    public DiscountRuleFilter(TerminalInstanceAttributes terminalAttributes, ITerminalConfigurationProvider configurationProvider)
    {
      _terminalAttributes = terminalAttributes;
      _configurationProvider = configurationProvider;
    }

    /// <summary>
    /// A discount with no matching rule is always available.
    /// </summary>
    public bool VerifyRuleIsApplicableAtThisTime(Discount cfgDisc, DateTime terminalTime)
    {
      var rule = _configurationProvider.GetDiscountRules(_terminalAttributes).FirstOrDefault(r => r.RuleId == cfgDisc.RuleId);
      return rule == null || rule.IsDiscountAvailable(terminalTime);
    }

    /// <summary>
    /// Returns -1 as soon as any constraint category excludes the item. Otherwise it ORs the
    /// category results, so any 1 makes the item eligible. Checking order is package, product
    /// class, item, check type.
    /// </summary>
    public int DiscountAllowedOnItemWithEligibilityRules(int iDiscId, OrderItem orderItem, int checkTypeId)
    {
        if (orderItem.Package != null)
        {
            var iPackageResult = CFG_PackageEligibility(iDiscId, orderItem.Package.Id);
            // A real package that is not listed by the discount's package constraints excludes the
            // item before any other check.
            if ((orderItem.Package.Id > 0) && !(iPackageResult > 0))
                return -1;
        }

        // this is an "or'ing" of exclusions (-1) so we have to stop at the first one found
        int iProductClassResult = CFG_ProductClassEligibility(iDiscId, orderItem.ProductClassId);
        if(iProductClassResult<0)
            return iProductClassResult;


        //this is an "or'ing" of exclusions (-1) so we have to stop at the first one found
        int iItemResult = this.CFG_ItemEligibility(iDiscId, orderItem.Id);
        if(iItemResult<0) 
            return iItemResult;
        // must not be one of the items listed in itemless packages
        if (orderItem.Package?.Id == 0 && iItemResult == 0 && CFG_OnlyPackageEligibility(iDiscId) == 1)
            return -1;

        //now or'ing everything that's left and stopping if any of the exclusions come up with -1
        iProductClassResult |= iItemResult;
        int iCheckTypeResult = CFG_ChecktypeEligibility(iDiscId, checkTypeId);
        if(iCheckTypeResult<0)
            return iCheckTypeResult;

        iProductClassResult |= iCheckTypeResult;

        if(orderItem.Package!=null)
        {
            int iPackageResult = CFG_PackageEligibility(iDiscId, orderItem.Package.Id);
            if(iPackageResult<0)
                return iPackageResult;

            iProductClassResult |= iPackageResult;
        }

        return iProductClassResult;
    }

    private int CFG_PackageEligibility(int iDiscountId, int iPackageId)
    {
        return iPackageId > 0 ?
            this.GetConstraintEligibilityMatch(iDiscountId, iPackageId, DiscountRuleConstraintType.Package) :
            0;
    }

    private int CFG_ProductClassEligibility(int iDiscountId, int iProductClassId)
    {
        return this.GetConstraintEligibilityMatch(iDiscountId, iProductClassId, DiscountRuleConstraintType.ProductClass);
    }

    private int CFG_OnlyPackageEligibility(int iDiscountId)
    {
        return this.GetConstraintOnlyPackageEligibility(iDiscountId);
    }

    private int CFG_ChecktypeEligibility(int iDiscountId, int iCheckTypeId)
    {
        return this.GetConstraintEligibilityMatch(iDiscountId, iCheckTypeId, DiscountRuleConstraintType.CheckType);
    }

    private int CFG_ItemEligibility(int iDiscountId, int iMenuItemId)
    {
        // The master item is checked only when the item itself is not explicitly included. A
        // master match of 1 wins over an item exclusion of -1.
        int iResult = 0;
        
        int itemEligResult = this.GetConstraintEligibilityMatch(iDiscountId, iMenuItemId, DiscountRuleConstraintType.Item);
        if(itemEligResult<=0)
            iResult = this.GetConstraintEligibilityMatch(iDiscountId, iMenuItemId, DiscountRuleConstraintType.StoreItem);

        if(iResult>0) return iResult;
        return itemEligResult | iResult;
    }

    /// <summary>
    /// Returns 1 when a constraint of this type lists the value, -1 when constraints of this type
    /// exist but none match, and 0 when the rule has none of this type.
    /// </summary>
    private int GetConstraintEligibilityMatch(int discountId, int iConstrainValue, DiscountRuleConstraintType constraintCategory)
    {
      int iResult = 0;  // this is the function's default result - consider it not applicable

      // This call also loads _discount, _discountRule and _ruleConstraint, which the loop below
      // reads.
      if(!FindAnyRuleConstraintForDiscount(discountId))//no priced item rules or settings were found for this discount
        return iResult;

      var constraints = _configurationProvider.GetDiscountRuleConstraints(_terminalAttributes).ToList();
      // Starts scanning at _currIndex, which only the by-index lookup changes.
      for (int i = (int)_currIndex; i < constraints.Count; i++)
      {
        var ruleConstraint = constraints[i];
        if (_ruleConstraint.RuleId != ruleConstraint.RuleId)
          continue;
        if (ruleConstraint.ConstraintType != constraintCategory)
          continue; //found a rule constraint but we're looking for a particular constraint type - this is not ours.

        iResult = -1; //We found the constraint type we're looking for.
        
        if (ruleConstraint.RCTableValueId == iConstrainValue)
          return 1;
      }
      
      //If we found a rule constraint but it didn't match.
      return iResult;
    }

    /// <summary>
    /// Follows the chain discount to rule to constraints and caches each record found. A result of
    /// 0 or -1 at any step means the discount has no constraints.
    /// </summary>
    private bool FindAnyRuleConstraintForDiscount(int iDiscountId)
    {
        int iRuleId = CFG_GetDiscountRuleId(iDiscountId);// get the rule ID for this discount, using discount ID
        if (GetCfgDataDiscountRule(iRuleId, false) <= 0) // break out when discounts are not affected by rule constraints 
            return false;

        if (GetCfgDataDiscountRuleConstraints(_discountRule.RuleId, false) <= 0)//no priced item rules or settings were found for this discount
            return false;

        return true;
    }

    private int CFG_GetDiscountRuleId(int iDiscountId)
    {
        return GetCfgDataDiscount(iDiscountId, 0) >0 ? _discount.RuleId : 0;
    }

    /// <summary>
    /// Loads a rule by Id or by list index into _discountRule. Returns 0 for a non-positive
    /// argument or an empty list, and -1 when no rule has that Id.
    /// </summary>
    private long GetCfgDataDiscountRule(int iIdOrIndex, bool iByIndexFlag)
    {
        var rules = _configurationProvider.GetDiscountRules(_terminalAttributes).ToList();

        if (iIdOrIndex <= 0 || rules.Count == 0)
            return 0;

        if (iByIndexFlag)
        {
            if (iIdOrIndex > rules.Count)
                return 0;
            _discountRule = rules[iIdOrIndex - 1];
            return _discountRule.RuleId;
        }

        if (_discountRule != null && iIdOrIndex == _discountRule.RuleId)
            return _discountRule.RuleId;

        foreach (var ru in rules)
        {
            if (iIdOrIndex != ru.RuleId)
                continue;
            _discountRule = ru;
            return _discountRule.RuleId;
        }

        return -1;
    }

    private long GetCfgDataDiscount(int iIdOrIndex, int iByIndexFlag)
    {
      List<Discount> discounts = _configurationProvider.GetDiscounts(_terminalAttributes).ToList();
      if (iIdOrIndex <= 0 || discounts.Count == 0)
        return 0;

      if (iByIndexFlag > 0)
      {
        if(iIdOrIndex>discounts.Count)
          return 0;
        _discount = discounts[iIdOrIndex - 1];
        return _discount.Id;
      }

      // Reuses the cached discount to skip the list scan when the same Id is asked again.
      if (_discount != null)
      {
        if (iIdOrIndex == _discount.Id)
          return _discount.Id;
      }

      foreach (var di in discounts)
      {
        if (iIdOrIndex != di.Id)
          continue;

        _discount = di;
        return _discount.Id;
      }

      return -1;
    }

    private long GetCfgDataDiscountRuleConstraints(int iIdOrIndex, bool bIndexFlag)
    {
      var discountRuleConstraints = _configurationProvider.GetDiscountRuleConstraints(_terminalAttributes).ToList();

      if (iIdOrIndex <= 0 || discountRuleConstraints.Count == 0)
        return 0;

      if (bIndexFlag)
      {
        if(iIdOrIndex > discountRuleConstraints.Count )
          return 0;
        _ruleConstraint = discountRuleConstraints[iIdOrIndex - 1];
        // Records where the constraint scans in the match methods should start.
        _currIndex = iIdOrIndex - 1;
        return _ruleConstraint.RuleId;
      }

      if (_ruleConstraint != null)
      {
        if (iIdOrIndex == _ruleConstraint.RuleId)
          return _ruleConstraint.RuleId;
      }

      foreach (var dc in discountRuleConstraints)
      {
        if (iIdOrIndex != dc.RuleId)
          continue;
        _ruleConstraint = dc;
        return _ruleConstraint.RuleId;
      }

      return -1;
    }

    /// <summary>
    /// Looks only at constraints whose RuleConstraintId equals 5. A nonzero table value returns 1;
    /// if such constraints exist but all have value 0 it returns -1.
    /// </summary>
    private int GetConstraintOnlyPackageEligibility(int iDiscountId)
    {
        int iResult = 0;
        long lItemLessVarietyBit = 5;

        if (!FindAnyRuleConstraintForDiscount(iDiscountId)) //no priced item rules or settings were found for this discount
            return iResult;

        var constraints = _configurationProvider.GetDiscountRuleConstraints(_terminalAttributes).ToList();
        for (int i = (int)_currIndex; i < constraints.Count(); i++ )
        {
            var ruleConstraint = constraints[i];
            if (_ruleConstraint.RuleId != ruleConstraint.RuleId)
                continue;
            if (ruleConstraint.RuleConstraintId != lItemLessVarietyBit)
                continue; //found a rule constraint but we're looking for itemless package constraint type - this is not ours.

            iResult = -1; //We found the itemless package rule constraint
            if (ruleConstraint.RCTableValueId != 0) //but package with any items is not excluded
                return 1;
        }

        //If we found a rule constraint but it didn't match.
        return iResult;
    }
  }
}
