/*
 * Checks that TerminalCookFileConfigurationProvider reads the sample cook files that
 * SampleCookFiles writes into POS_DB under the run's DalveRioPath. The static constructor writes
 * the store once. Each test then gets a new provider and the instance attributes of
 * SampleCookFiles.TerminalId, because xUnit creates a fresh class instance for every test. The
 * tests cover menu texts, the store set-up, item search, 86 lists, the order and fiscal counters,
 * and the CMOS state. The counters and TerminalCmosStateProvider.Instance are shared by every
 * test, so those tests compare numbers with earlier ones rather than with fixed values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DalveRio.Pos.Domain.Boxcars.Configuration;
using DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Utilities;
using Microsoft.Win32;
using Xunit;

namespace DalveRio.Tests.CookFiles
{
    public class TerminalCookFileConfigurationProviderTests
    {
        /// <summary>
        /// Set once by the static constructor. SavesAndReloadsTheCmosState uses it to locate
        /// cmos.dat.
        /// </summary>
        private static readonly string DalveRioPath;

        /// <summary>
        /// This runs before the class is first used, so the sample files are written once for all
        /// tests here.
        /// </summary>
        static TerminalCookFileConfigurationProviderTests()
        {
            DalveRioPath = CreateSampleStore();
        }

        /// <summary>
        /// A new provider for each test, because xUnit constructs the class anew for every fact.
        /// </summary>
        private readonly TerminalCookFileConfigurationProvider _provider = new TerminalCookFileConfigurationProvider();
        private readonly TerminalInstanceAttributes _attributes;

        public TerminalCookFileConfigurationProviderTests()
        {
            // Every query below passes these attributes, which carry the terminal's language (2)
            // that selects the texts returned.
            _attributes = _provider.GetTerminalInstanceAttributes(1, 1, SampleCookFiles.TerminalId);
        }

        private static string CreateSampleStore()
        {
            // The run's one DalveRioPath (Mono's file registry is shared by every test).
            var root = Utilities.UtilitiesEnvironment.DalveRioPath;
            SampleCookFiles.Write(Path.Combine(root, "POS_DB"));
            return root;
        }

        [Fact]
        public void ReadsTheMenuWithTheTextsOfTheTerminalsLanguage()
        {
            // Language 2 is the one whose names the menu assertions expect, for example
            // Hamburguesa for item 101.
            Assert.Equal(2, _attributes.CurrentLanguageId);
            var items = _provider.GetItems(_attributes).ToList();
            // The items come back in this order, so items[0] is item 101, with a tare weight of
            // 0.25.
            Assert.Equal(new[] { "Hamburguesa", "Refresco", "Sopa del dia" }, items.Select(i => i.ItemName));
            Assert.Equal(0.25m, items[0].TareWeight);
            var modifier = _provider.GetModifiers(_attributes).Single();
            // The tuple compares the name, the base price 50, and a count of two kitchen printers
            // in one assertion.
            Assert.Equal(("Queso", 50, 2), (modifier.Name, modifier.BasePrice, modifier.KitchenPrinterIds.Count));
            Assert.Equal("Ingredientes", _provider.GetChoiceGroups(_attributes).Single().Label);
            Assert.Equal(301, _provider.GetChoiceGroupModifiers(_attributes).Single().ModifierId);
            Assert.Equal(401, _provider.GetItemChoiceGroups(_attributes).Single().ChoiceGroupId);
            Assert.Equal(1250, _provider.GetPricesByItemId(_attributes, 101).Single().Price);
            Assert.Equal(50, _provider.GetPricesByModifierId(_attributes, 301).Single().Price);
            Assert.Equal("Comida", _provider.GetProductClasses(_attributes).Single().Name);
            var package = _provider.GetPackages(_attributes).Single();
            Assert.Equal("Menu del dia", package.Name);
            // The package lists items 101 and 601 in that order.
            Assert.Equal(new[] { 101, 601 }, package.Items.Select(i => i.Id));
            var selectionGroup = _provider.GetSelectionGroups(_attributes).Single();
            Assert.Equal(("Bebida", 102), (selectionGroup.Name, selectionGroup.Items.Single().Id));
            Assert.Equal("Sin sal", _provider.GetSpecialInstructions(_attributes).Single().Name);
        }

        [Fact]
        public void ReadsTheStoreSetUp()
        {
            Assert.Equal("Ana L", _provider.GetEmployees(_attributes).Single().POSName);
            Assert.Equal(new DateTime(2020, 1, 6), _provider.GetEmployeeById(_attributes, 11).HireDate);
            Assert.Equal(20, _provider.GetJobCodes(_attributes).Single().FunctionId);
            Assert.Equal("Bienvenidos", _provider.GetProfitCenters(_attributes).Single().CheckHeaderLine1);
            Assert.Equal(SampleCookFiles.ProfitCenterId, _provider.GetProfitCenterGroups(_attributes).Single().ProfitCenters.Single());
            Assert.Equal("Bar 1", _provider.GetTerminalById(_attributes, SampleCookFiles.TerminalId).Name);
            Assert.Equal("Centro", _provider.GetTerminalContext(_attributes).StoreName);
            Assert.Equal("Principal", _provider.GetScreens(_attributes).Single().Name);
            // The layout of screen 1 places objects 101 and 102, in this order.
            Assert.Equal(new[] { 101, 102 }, _provider.GetScreenLayout(1, _attributes).Select(l => l.ObjectId));
            Assert.Equal(1, _provider.GetScreenSchedules(_attributes).Single().DefaultScreenId);
            Assert.Equal("Pagar", _provider.GetTransitions(_attributes).Single().TransitionName);
            Assert.Equal(4, _provider.GetTables(_attributes).Single().SeatCount);
            Assert.Equal("Mesa", _provider.GetCheckTypes(_attributes).Single().Name);
            Assert.Equal(RevenueGroup.Food, _provider.GetRevenueCategories(_attributes).Single().RevenueGroup);
            Assert.Equal(OverTenderType.Change, _provider.GetTenders(_attributes).Single().OverTenderCode);
            // A PercentAsDecimal of 0.1 is a 10% tax.
            Assert.Equal(0.1, _provider.Taxes(_attributes).Single().PercentAsDecimal);
            Assert.Equal("Ventas", _provider.GetTaxCategories(_attributes).Single().Name);
            Assert.Single(_provider.CheckTypeTaxGroupTaxes(_attributes));
            Assert.Single(_provider.GetCheckTypeVatRevenueCategories(_attributes));
            Assert.Single(_provider.GetCheckTypeVatGratuities(_attributes));
            // Gratuities are the one list here with two rows; every other list holds a single row.
            Assert.Equal(2, _provider.GetGratuities(_attributes).Count());
            Assert.Equal("Propina", _provider.GetTenderGratuity(_attributes).Description);
            Assert.True(_provider.GetGratuityCategories(_attributes).Single().IsServicesCharge);
            Assert.Single(_provider.CheckTypeGratuityTaxes(_attributes));
            Assert.Single(_provider.GetCheckTypeGratuityRevenues(_attributes));
            Assert.Equal(CheckTypeGratuityRevenueCodeType.All, _provider.GetCheckTypeGratuityRevenueCodes(_attributes).Single().RevenueCategoryCode);
            Assert.Equal(1, _provider.GetDiscounts(_attributes).Single().RuleId);
            Assert.Equal(new DateTime(2030, 1, 1), _provider.GetDiscountRules(_attributes).Single().RuleDateTo);
            Assert.Equal(101, _provider.GetDiscountRuleConstraints(_attributes).Single().RCTableValueId);
            Assert.Equal("Almuerzo", _provider.GetMealPeriods(_attributes).Single().Name);
            Assert.Equal(1100, _provider.GetMealPeriodStartTimes(_attributes).Single().StartTime);
            Assert.Equal(1, _provider.GetScreenScheduleMealPeriods(_attributes).Single().PrimaryMenuId);
            Assert.Equal("Derramado", _provider.GetVoidReasons(_attributes).Single().Name);
            Assert.Equal("Parrilla", _provider.GetKitchenDepartments(_attributes).Single().Name);
            // Options come back as booleans: the store-level 86 option is on and the ICD option is
            // off in the sample files.
            Assert.True(_provider.GetTerminalOption(_attributes, TerminalOptionValue.TO_530_86_Store_Level));
            Assert.False(_provider.GetTerminalOption(_attributes, TerminalOptionValue.TO_290_IcdEnabled));
        }

        [Fact]
        public void SearchesItemsAndFindsSkusAsTyped()
        {
            var filter = new ItemSearchFilter { SearchText = "burg" };
            Assert.Equal(101, _provider.SearchDisplayItems(_attributes, filter).Single().Id);
            // Searching must leave the caller's filter text as it was typed.
            Assert.Equal("burg", filter.SearchText);
            // With the extra arguments 1 and 2, the search for "e" returns only display item 201.
            Assert.Equal(new[] { 201 }, _provider.SearchDisplayItems(_attributes, new ItemSearchFilter { SearchText = "e" }, 1, 2).Select(d => d.Id));
            Assert.Equal(101, _provider.FindBySku(_attributes, "abc1").Id);
            // The text soup9 is not an item name, yet SearchItems still finds item 201, unlike the
            // name search above.
            Assert.Equal(new[] { 201 }, _provider.SearchItems(_attributes, new ItemSearchFilter { SearchText = "soup9" }).Select(i => i.Id));
            // An empty search text with an Ids list narrows the result to exactly those ids, here
            // 101.
            Assert.Equal(new[] { 101 }, _provider.SearchItems(_attributes, new ItemSearchFilter { SearchText = "", Ids = new List<int> { 101 } }).Select(i => i.Id));
        }

        [Fact]
        public void Lists86ItemsOfAProfitCenter()
        {
            // Profit center SampleCookFiles.ProfitCenterId lists item 102 as 86ed, while profit
            // center 0 lists item 101.
            Assert.Equal(new[] { 102 }, _provider.Get86ItemsByProfitCenter(_attributes, SampleCookFiles.ProfitCenterId));
            Assert.Equal(new[] { 101 }, _provider.Get86ItemsByProfitCenter(_attributes, 0));
            // A provider given NO_86_FILE returns an empty list rather than throwing.
            Assert.Empty(new TerminalCookFileConfigurationProvider("NO_86_FILE").Get86ItemsByProfitCenter(_attributes, 0));
        }

        [Fact]
        public void OrderAndFiscalNumbersGoOnAfterANewProvider()
        {
            var order = _provider.GetNextOrderNumber(_attributes);
            var invoice = _provider.GetNextFiscalTaxInvoiceNumber(_attributes);
            var restarted = new TerminalCookFileConfigurationProvider();
            // A second provider continues the counters, so a number handed out is never handed out
            // again. For example, if order is 7 the next is 8.
            Assert.Equal(order + 1, restarted.GetNextOrderNumber(_attributes));
            Assert.Equal(invoice + 1, restarted.GetNextFiscalTaxInvoiceNumber(_attributes));
            // A provider given NEW_POS_DB starts its order numbers at 1.
            Assert.Equal(1, new TerminalCookFileConfigurationProvider("NEW_POS_DB").GetNextOrderNumber(_attributes));
        }

        [Fact]
        public void SavingTheCmosStateKeepsTheNumbersHandedOutSince()
        {
            var cmos = TerminalCmosStateProvider.Instance;
            var order = _provider.GetNextOrderNumber(_attributes);
            var invoice = _provider.GetNextFiscalTaxInvoiceNumber(_attributes);
            // Saving the CMOS state after handing out numbers must not roll them back, so the next
            // numbers are still one higher.
            cmos.Save();
            Assert.Equal((order + 1, invoice + 1), (_provider.GetNextOrderNumber(_attributes), _provider.GetNextFiscalTaxInvoiceNumber(_attributes)));
        }

        [Fact]
        public void SavesAndReloadsTheCmosState()
        {
            TerminalCmosStateProvider.Instance.TerminalId = SampleCookFiles.TerminalId;
            TerminalCmosStateProvider.Instance.ProfitCenterId = SampleCookFiles.ProfitCenterId;
            TerminalCmosStateProvider.Instance.Save();

            // A separate provider reading cmos.dat from POS_DB must see the terminal and profit
            // center ids saved through Instance.
            var reloaded = new TerminalCmosStateProvider(Path.Combine(DalveRioPath, "POS_DB", "cmos.dat"));
            reloaded.Load();
            Assert.Equal((SampleCookFiles.TerminalId, SampleCookFiles.ProfitCenterId), (reloaded.TerminalId, reloaded.ProfitCenterId));
        }
    }
}
