using System;
using System.IO;
using System.Linq;
using DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Utilities;
using DalveRio.Tests.CookFiles;
using DalveRio.Tests.Utilities;

namespace DalveRio.Tests.OrderLogic
{
    /// <summary>
    /// A cook-file store of its own for each test: the sample store, with the terminal options the
    /// test turns on and the records it adds or replaces.
    /// </summary>
    public class OrderLogicStore
    {
        public readonly string PosDb;
        public readonly TerminalCookFileConfigurationProvider Provider;
        public readonly TerminalInstanceAttributes Attributes;

        public OrderLogicStore(params int[] options)
        {
            // The provider reads DalveRioPath from the run's registry even for a folder of its own.
            UtilitiesEnvironment.Ensure();
            PosDb = UtilitiesEnvironment.NewFolder();
            SampleCookFiles.Write(PosDb);
            Write("TO.CFG", new TO_Config_Type(), options.Select(o => new TerminalOption { Id = o }).ToArray());
            Write("CT1.CFG", new CT1_Config_Type(), new CheckType { Id = 1, Name = "Mesa", PriceLevelId = 1, RoundBasis = 1, RoundType = RoundingType.Nearest });
            Write("TX1.CFG", new TX1_Config_Type(), new Tax { Id = 1, Name = "IVA", Percentage = 10000, TaxCategoryId = 1, RoundBasis = 1, RoundType = RoundingType.Nearest, ReceiptCode = "A", IsRemovable = true });
            // Burger 12.50, cola 3.00, fish 20.00 a kilo (weighed, tare 0.25), wine 11.00 with its tax included.
            Write("MI1.B.CFG", new MI1_B_Config_Type(),
                new Item { Id = 101, ItemName = "BURGER", ProductClassId = 1, RevenueCategoryId = 1, TaxGroupId = 1, IsVoidable = true, IsDiscountabled = true },
                new Item { Id = 102, ItemName = "COLA", ProductClassId = 1, RevenueCategoryId = 1, TaxGroupId = 1, IsVoidable = true, IsDiscountabled = true },
                new Item { Id = 103, ItemName = "FISH", ProductClassId = 1, RevenueCategoryId = 1, TaxGroupId = 1, IsWeighted = true, TareWeight = 0.25m, IsDiscountabled = true },
                new Item { Id = 104, ItemName = "WINE", ProductClassId = 1, RevenueCategoryId = 1, TaxGroupId = 1, IsTaxIncluded = true });
            Write("MI3.L.002.CFG", new MI3_L_Config_Type(), new[] { 101, 102, 103, 104 }.Select(i => new Item { Id = i, ItemName = "Item " + i, ReceiptLabel = "Item " + i, KitchenPrinterLabel = "KP " + i, VideoLabel = "KV " + i }).ToArray());
            Write("MP1.CFG", new MP1_Config_Type(), new[] { (101, 1250), (102, 300), (103, 2000), (104, 1100) }.Select(p => new ItemPriceLevel { ItemId = p.Item1, PriceLevelId = 1, Price = p.Item2 }).ToArray());
            // Item discount 1 (10 %, its rule allows the burger only), check discounts 2 (5.00 off) and 3 (10 %); both rules cover every revenue group.
            Write("DISC1.CFG", new DISC1_Config_Type(),
                new Discount { Id = 1, Name = "Personal", Amount = 1000, IsPercentBased = true, RuleId = 1 },
                new Discount { Id = 2, Name = "Promo", Amount = 500, ApplyToTotal = true, RuleId = 2 },
                new Discount { Id = 3, Name = "Happy hour", Amount = 1000, IsPercentBased = true, ApplyToTotal = true, RuleId = 2 });
            Write("DISCRULE.CFG", new DISCRULE_Config_Type(), new[] { 1, 2 }.Select(r => new DiscountRule { RuleId = r, RuleDateFrom = new DateTime(2024, 1, 1), RuleDateTo = new DateTime(2090, 1, 1), RuleRevenueGroup = 15 }).ToArray());
            Write("RULE.CFG", new RULE_Config_Type(), new DiscountRuleConstraint { RuleId = 1, RuleConstraintId = (int)DiscountRuleConstraintType.Item, RCTableValueId = 101, IsItemLevel = true });
            // The check type adds service charge 1 (5 %) on all revenue; the open gratuity (101) goes to employee 11.
            Write("GSC.CFG", new GSC_Config_Type(),
                new Gratuity { Id = 1, Description = "Servicio", CategoryId = 2, Rate = 50000, RoundBasis = 1 },
                new Gratuity { Id = 101, Description = "Propina", CategoryId = 1, AllocateType = (byte)DalveRio.Pos.Terminal.Transactions.Financial.GratuityAllocationType.Employee, AllocateEmployeeId = 11, RoundBasis = 1 });
            // Cash gives change, the card takes tips, the comp removes tax, the coupon applies discount 2, points pay from a casino account.
            Write("TN2.B.CFG", new TN2_B_Config_Type(),
                new Tender { Id = 1, Name = "Cash", OverTenderCode = OverTenderType.Change },
                new Tender { Id = 2, Name = "Card", OverTenderCode = OverTenderType.Tip },
                new Tender { Id = 3, Name = "Comp", OverTenderCode = OverTenderType.No, IsAutoRemoveTax = true, IsComp = true },
                new Tender { Id = 4, Name = "Coupon", OverTenderCode = OverTenderType.No, DiscountId = 2 },
                new Tender { Id = 5, Name = "Points", OverTenderCode = OverTenderType.No, VerificationCode = 98 /* casino points */ });
            Write("GSC1.CFG", new GSC1_Config_Type(), new GratuityCategory { Id = 1, Name = "Propina" }, new GratuityCategory { Id = 2, Name = "Servicio", IsServicesCharge = true });
            Provider = new TerminalCookFileConfigurationProvider(PosDb);
            Attributes = Provider.GetTerminalInstanceAttributes(1, 1, SampleCookFiles.TerminalId);
            Attributes.Languages = new[] { "en-us" };
            Attributes.CurrentEmployeeLanguage = "en-us";
            Attributes.CurrentProfitCenterId = SampleCookFiles.ProfitCenterId;
        }

        public OrderLogicStore Write<T>(string file, CookerBoxcar<T> cooker, params T[] records) where T : class, new()
        {
            cooker.WriteCookFile(Path.Combine(PosDb, file), records);
            return this;
        }
    }
}
