using System;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration {
    /// <summary>
    /// Configuration provider for all terminals
    /// </summary>
    public interface ITerminalConfigurationProvider : IConfigurationProvider {
        #region Instance attributes (API methods come later due to their importance)
        /// <summary>
        /// Get instance attributes for a terminal
        /// </summary>
        /// <param name="enterpriseId">enterprise id</param>
        /// <param name="storeId">store id</param>
        /// <param name="terminalId">terminal id</param>
        /// <returns>Terminal instance attributes</returns>
        TerminalInstanceAttributes GetTerminalInstanceAttributes(int enterpriseId, int storeId, int terminalId);
        #endregion

        #region Sequencing
        /// <summary>
        /// Get the next order number for a terminal
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Order Number</returns>
        int GetNextOrderNumber(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Get the next fiscal account receivable number for a terminal
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Fiscal Account Receivable Number</returns>
        int GetNextFiscalAccountReceivableNumber(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Get the next fiscal tax invoice number for a terminal
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Fiscal Tax Invoice Number</returns>
        int GetNextFiscalTaxInvoiceNumber(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Get the next fiscal order receipt number for a terminal
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Fiscal Order Receipt Number</returns>
        int GetNextFiscalOrderReceiptNumber(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Get the next offline fiscal order sequence number for a terminal
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Offline Fiscal Order Sequence Number</returns>
        int GetNextOfflineFiscalOrderSequenceNumber(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region Objects (basic)
        #region check types
        /// <summary>
        /// Get check types for a profit center
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Check Types</returns>
        IEnumerable<CheckType> GetCheckTypes(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region employees
        /// <summary>
        /// Get the employees for the store
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Employees</returns>
        IEnumerable<Employee> GetEmployees(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region items
        /// <summary>
        /// Get the prices for an item
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <param name="id">id of item</param>
        /// <returns>Prices for item</returns>
        IEnumerable<ItemPriceLevel> GetPricesByItemId(TerminalInstanceAttributes terminalAttributes, int id);
        #endregion

        #region meal periods
        /// <summary>
        /// Get the meal period start times
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Meal Period Start Times</returns>
        IEnumerable<MealPeriodStart> GetMealPeriodStartTimes(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region modifiers
        /// <summary>
        /// Get the modifiers for the enterprise
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>modifiers</returns>
        IEnumerable<Modifier> GetModifiers(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Gets the modifier by the id from terminal attributes
        /// </summary>
        /// <param name="terminalAttributes"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        Modifier GetModifierById(TerminalInstanceAttributes terminalAttributes, int id);
        /// <summary>
        /// Get the prices for a modifier
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <param name="id">id of modifier</param>
        /// <returns>Prices for modifier</returns>
        IEnumerable<ModifierAndPriceLevel> GetPricesByModifierId(TerminalInstanceAttributes terminalAttributes, int id);
        #endregion

        #region product classes
        /// <summary>
        /// Get the product classes for a profit center
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Product Classes</returns>
        IEnumerable<ProductClass> GetProductClasses(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region profit centers
        /// <summary>
        /// Get the valid profit centers
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <param name="isPMI">Indicates whether terminal is a 
        /// mobile interface or is doing a transfer</param>
        /// <returns>Profit Centers</returns>
        IEnumerable<ProfitCenter> GetProfitCenters(TerminalInstanceAttributes terminalAttributes, bool isPMI);

        /// <summary>
        /// Get the profit centers for an store
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Profit Centers</returns>
        IEnumerable<ProfitCenter> GetProfitCenters(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Get the the profit center groups for an store
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Profit Center Groups</returns>
        IEnumerable<ProfitCenterGroup> GetProfitCenterGroups(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region special instructions
        /// <summary>
        /// Get the special instructions for a profit center
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Special Instructions</returns>
         IEnumerable<SpecialInstruction> GetSpecialInstructions(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region tenders
        /// <summary>
        /// Get the tenders for a profit center
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Tenders</returns>
        IEnumerable<Tender> GetTenders(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region Terminal Context
        /// <summary>
        /// Gets terminal context.
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns></returns>
        TerminalContext GetTerminalContext(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region terminals
        /// <summary>
        /// Get the terminal for a terminal id
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <param name="terminalId">The terminal Id</param>
        /// <returns>terminal</returns>
        PosTerminal GetTerminalById(TerminalInstanceAttributes terminalAttributes, int terminalId);
        #endregion

        #region tax group taxes
        /// <summary>
        /// Get the tax group taxes for an store
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns></returns>
        IEnumerable<CheckTypeTaxGroupTax> CheckTypeTaxGroupTaxes(TerminalInstanceAttributes terminalAttributes);

        #endregion

        #region check type gratuity taxes
        /// <summary>
        /// Get the check type grauity taxes for a store
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns></returns>
        IEnumerable<CheckTypeGratuityTax> CheckTypeGratuityTaxes(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region check type vat revenue category

        /// <summary>
        /// Get the vat revenue category
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns></returns>
        IEnumerable<CheckTypeVatRevenueCategory> GetCheckTypeVatRevenueCategories(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region check type gratuity vat  tax
        /// <summary>
        /// Get the check type gratuity for vat
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns></returns>
        IEnumerable<GratuityVatTax> GetCheckTypeVatGratuities(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region transitions
        /// <summary>
        /// Get the transitions for a profit center
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Transitions</returns>
        IEnumerable<Transition> GetTransitions(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region kitchen departments
        /// <summary>
        /// Get the kitchen departments
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Kitchen Departments</returns>
        IEnumerable<KitchenDepartment> GetKitchenDepartments(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region taxes
        /// <summary>
        /// Get the taxes for a profit center
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Taxes</returns>
        IEnumerable<Tax> Taxes(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region tax categories
        /// <summary>
        /// Get the tax categories
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Tax Categories</returns>
        IEnumerable<TaxCategory> GetTaxCategories(TerminalInstanceAttributes terminalAttributes);
        #endregion
        #endregion

        #region Objects with performance optimizations in place (sortBy level)
        /// <summary>
        /// Get the item for a terminal
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <param name="id">id of item</param>
        /// <returns>Item</returns>
        Item GetItemById(TerminalInstanceAttributes terminalAttributes, int id);

        /// <summary>
        /// Get the items for a profit center
        /// </summary>
        /// <param name="terminalAttributes">Terminal attributes</param>
        /// <returns>Items</returns>
        IEnumerable<Item> GetItems(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Returns only item ids, not Item objects, for one profit center. The profitCenterId
        /// argument picks which profit center is queried, separate from the one carried in the
        /// terminal attributes.
        /// </summary>
        IEnumerable<int> Get86ItemsByProfitCenter(TerminalInstanceAttributes terminalAttributes, int profitCenterId);
        #endregion End Such Objects

        #region Non-IEnumerable domain object APIs
        /// <summary>
        /// Single-object lookup by employee id. It sits apart from GetEmployees so a caller needing
        /// one employee does not have to pull the whole store list.
        /// </summary>
        Employee GetEmployeeById(TerminalInstanceAttributes terminalAttributes, int id);
        #endregion

        #region Terminal Options

        /// <summary>
        /// Get the value for a particular terminal option
        /// </summary>
        /// <param name="terminalAttributes">The terminal attributes for this terminal</param>
        /// <param name="optionId">The numeric indentifier for this option</param>
        /// <returns>true if allowed, false otherwise</returns>
        /// <remarks>If an option isn't set in the database, we'll default back to false</remarks>
        bool GetTerminalOption(TerminalInstanceAttributes terminalAttributes, int optionId);

        /// <summary>
        /// Get the value for a particular terminal option
        /// </summary>
        /// <param name="terminalAttributes">The terminal attributes for this terminal</param>
        /// <param name="optionId">The enum indentifier for this option</param>
        /// <returns>true if allowed, false otherwise</returns>
        /// <remarks>If an option isn't set in the database, we'll default back to false</remarks>
        bool GetTerminalOption(TerminalInstanceAttributes terminalAttributes, TerminalOptionValue optionId);
        #endregion

        #region Revenue Categories

        /// <summary>
        /// Revenue categories configured for the terminal's context.
        /// </summary>
        IEnumerable<RevenueCategory> GetRevenueCategories(TerminalInstanceAttributes terminalAttributes);

        #endregion
        #region Meal Periods

        /// <summary>
        /// Meal periods themselves. GetMealPeriodStartTimes returns their start times as a separate
        /// set.
        /// </summary>
        IEnumerable<MealPeriod> GetMealPeriods(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region Check Type Gratuity Revenues
        /// <summary>
        /// Gets check type gratuity revenues.
        /// </summary>
        IEnumerable<CheckTypeGratuityRevenue> GetCheckTypeGratuityRevenues(TerminalInstanceAttributes terminalAttributes);
        #endregion
        #region Check Type Gratuity Revenue Codes
        /// <summary>
        /// Gets check type gratuity revenue codes.
        /// </summary>
        IEnumerable<CheckTypeGratuityRevenueCode> GetCheckTypeGratuityRevenueCodes(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region Gratuities
        /// <summary>
        /// All gratuities available to the terminal.
        /// </summary>
        IEnumerable<Gratuity> GetGratuities(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Returns a single Gratuity rather than a list, so callers get one tender gratuity per
        /// terminal context.
        /// </summary>
        Gratuity GetTenderGratuity(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region new GA stuff (R8) - Gratuity Categories
        /// <summary>
        /// Gratuity categories for the terminal.
        /// </summary>
        IEnumerable<GratuityCategory> GetGratuityCategories(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region New R8 discount stuff

        /// <summary>
        /// Discounts available to the terminal.
        /// </summary>
        IEnumerable<Discount> GetDiscounts(TerminalInstanceAttributes terminalAttributes);

        #endregion

        #region VOID reasons
        /// <summary>
        /// Gets available void reasons.
        /// </summary>
        IEnumerable<VoidReason> GetVoidReasons(TerminalInstanceAttributes terminalAttributes);
        #endregion

        #region Discount Rules

        /// <summary>
        /// Discount rules. Their constraints come from GetDiscountRuleConstraints, so callers that
        /// evaluate rules need both calls.
        /// </summary>
        IEnumerable<DiscountRule> GetDiscountRules(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Constraints for the rules returned by GetDiscountRules.
        /// </summary>
        IEnumerable<DiscountRuleConstraint> GetDiscountRuleConstraints(TerminalInstanceAttributes terminalAttributes);

        #endregion

        #region Packages

        /// <summary>
        /// Packages for the terminal. Package contents refer to items or selection groups, as
        /// PackageItemType shows.
        /// </summary>
        IEnumerable<Package> GetPackages(TerminalInstanceAttributes terminalInstanceAttributes);

        /// <summary>
        /// Selection groups that package entries of type SelectionGroup refer to.
        /// </summary>
        IEnumerable<SelectionGroup> GetSelectionGroups(TerminalInstanceAttributes terminalAttributes);
        #endregion
    }
}
