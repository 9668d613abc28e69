/*
 * Builds a small, cross-referenced store in a POS database folder by handing sample records to
 * each cook file's own cooker, which writes them to the named file. In this data the .B. and
 * store-level files hold ids, links and numbers, and each .L.002 file holds the language-2 texts
 * for the same ids, so the halves of a record share their Id. Ids fall in separate hundreds per
 * kind: items 1xx, modifiers 3xx, choice groups 4xx, combos 5xx, selection groups 6xx and special
 * instructions 7xx. Link files join them. The 86'd list is not a cooker file; its records are
 * serialized one after another into a single binary file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Tests.CookFiles
{
    /// <summary>
    /// Writes a small sample store as cook files through the provider's own cookers: terminal 7 in
    /// profit center 10, whose language is 2, so the labels are the ".L.002" files.
    /// </summary>
    public static class SampleCookFiles
    {
        /// <summary>
        /// Used in the terminal, context and screen schedule records, so they all point to the same
        /// terminal.
        /// </summary>
        public const int TerminalId = 7;
        /// <summary>
        /// The profit center whose PrimaryLanguageId of 2 matches the .L.002 label files.
        /// </summary>
        public const int ProfitCenterId = 10;

        public static void Write(string posDbFolder)
        {
            // CreateDirectory leaves any files already in the folder in place.
            Directory.CreateDirectory(posDbFolder);
            // Joins the file name to the folder and passes the records on. The class and new()
            // constraints repeat those of the cooker's type.
            void W<T>(string file, CookerBoxcar<T> cooker, params T[] records) where T : class, new()
                => cooker.WriteCookFile(Path.Combine(posDbFolder, file), records);

            // Menu
            W("MI1.B.CFG", new MI1_B_Config_Type(),
                new Item { Id = 101, ItemName = "BURGER", ProductClassId = 1, RevenueCategoryId = 1, TaxGroupId = 1, IsVoidable = true, TareWeight = 0.25m },
                new Item { Id = 102, ItemName = "COLA", ProductClassId = 1, RevenueCategoryId = 1, TaxGroupId = 1 });
            // Item 201 exists only in this store-level file, yet its label sits in the same .L.002
            // file as items 101 and 102.
            W("MIS1.B.CFG", new MI1_B_Config_Type_StoreLevel(), new Item { Id = 201, ItemName = "SOUP", ProductClassId = 1 });
            W("MI3.L.002.CFG", new MI3_L_Config_Type(),
                new Item { Id = 101, ItemName = "Hamburguesa", Abbreviation1 = "Hamb", ReceiptLabel = "Hamburguesa" },
                new Item { Id = 102, ItemName = "Refresco", Abbreviation1 = "Refr" },
                new Item { Id = 201, ItemName = "Sopa del dia", Abbreviation1 = "Sopa" });
            // Modifier 301 has a base price of 50, and SPC.CFG gives it the same 50 at price level
            // 1.
            W("MOD1.B.CFG", new MOD1_B_Config_Type(), new Modifier { Id = 301, BasePrice = 50, KitchenPrinterIds = new List<short> { 1, 2 } });
            // Called with no records, so the cooker gets an empty array.
            W("MODS1.B.CFG", new MOD1_B_Config_Type_StoreLevel());
            W("MOD1.L.002.CFG", new MOD1_L_Config_Type(), new Modifier { Id = 301, Name = "Queso", KitchentPrinterText = "QUESO", KitchenVideoText = "Queso" });
            // Choice group 401 allows zero to two choices. CG1 puts modifier 301 in it, and MC1
            // attaches it to item 101.
            W("CHGRP1.B.CFG", new CHGRP1_B_Config_Type(), new ChoiceGroup { Id = 401, Name = "TOPPINGS", MinChoice = 0, MaxChoice = 2 });
            W("CHGRP1.L.002.CFG", new CHGRP1_L_Config_Type(), new ChoiceGroup { Id = 401, Label = "Ingredientes" });
            W("CG1.CFG", new CG1_Config_Type(), new ModifierAndChoiceGroup { ChoiceGroupId = 401, ModifierId = 301, ChoiceGroupName = "TOPPINGS" });
            W("MC1.CFG", new MC1_Config_Type(), new ItemAndChoiceGroup { ItemId = 101, ChoiceGroupId = 401 });
            // The SKUs of item 101 and item 201 go into two different files.
            W("SK1.B.CFG", new SK1_Config_Type(), new ItemSkuNumber { Sku = "Abc1", ItemId = 101 });
            W("SKUS.B.CFG", new SKU_Config_Type(), new ItemSkuNumber { Sku = "soup9", ItemId = 201 });
            // Every item is priced at level 1, the level used by the meal period, check type and
            // meal period start below.
            W("MP1.CFG", new MP1_Config_Type(),
                new ItemPriceLevel { ItemId = 101, PriceLevelId = 1, Price = 1250 },
                new ItemPriceLevel { ItemId = 102, PriceLevelId = 1, Price = 300 },
                new ItemPriceLevel { ItemId = 201, PriceLevelId = 1, Price = 450 });
            W("SPC.CFG", new SPC_Config_Type(), new ModifierAndPriceLevel { ModifierId = 301, PriceLevelId = 1, Price = 50 });
            // Product class 1 defaults to revenue category 1 and tax group 1, the same ids the
            // items carry.
            W("PCLS1.B.CFG", new PCLS1_B_Config_Type(), new ProductClass { Id = 1, DefaultRevenueCategoryId = 1, DefaultTaxGroupId = 1 });
            W("PCLS1.L.002.CFG", new PCLS1_L_Config_Type(), new ProductClass { Id = 1, Name = "Comida" });
            // Combo 501 is sold through item 101.
            W("COMBO1.B.CFG", new COMBO1_B_Config_Type(), new Package { Id = 501, ProductMixItemId = 101 });
            W("COMBO1.L.002.CFG", new COMBO1_L_Config_Type(), new Package { Id = 501, Name = "Menu del dia", ReceiptText = "Menu" });
            // Id means the item or the selection group depending on Type. The records are listed
            // out of Sequence order: item 101 at 900 comes first, and selection group 601 comes
            // second.
            W("COMBOITEM1.CFG", new COMBOITEM1_Config_Type(),
                new PackageItem { ComboId = 501, Id = 601, Type = PackageItemType.SelectionGroup, Sequence = 2, Quantity = 1 },
                new PackageItem { ComboId = 501, Id = 101, Type = PackageItemType.Item, Sequence = 1, Quantity = 1, Price = 900 });
            W("SELGRP1.B.CFG", new SELGRP1_B_Config_Type(), new SelectionGroup { Id = 601 });
            W("SELGRP1.L.002.CFG", new SELGRP1_L_Config_Type(), new SelectionGroup { Id = 601, Name = "Bebida", Prompt = "Elija bebida" });
            // Selection group 601 offers item 102 as its only choice.
            W("SELGRPITEM1.CFG", new SELGRPITEM1_Config_Type(), new SelectionGroupItem { SelectionGroupId = 601, Id = 102, Sequence = 1 });
            W("SI1.B.CFG", new SI1_B_Config_Type(), new SpecialInstruction { Id = 701 });
            W("SI1.L.002.CFG", new SI1_L_Config_Type(), new SpecialInstruction { Id = 701, Name = "Sin sal" });

            // Store set-up
            W("EMP2.B.CFG", new EMP2_B_Config_Type(), new Employee { Id = 11, JobCodeId = 3, Password = 1234, HireDate = new DateTime(2020, 1, 6) });
            W("EMP1.L.002.CFG", new EMP1_L_Config_Type(), new Employee { Id = 11, FirstName = "Ana", LastName = "Lopez", POSName = "Ana L" });
            W("JC.CFG", new JC_Config_Type(), new JobCode { Id = 3, FunctionId = 20, IsFunctionAllowed = true });
            // Language 2 here is the reason every label file is .L.002.
            W("PCTR2.B.CFG", new PCTR2_B_Config_Type(), new ProfitCenter { ProfitCenterId = ProfitCenterId, StoreId = 1, PrimaryLanguageId = 2 });
            W("PCTR3.L.002.CFG", new PCTR3_L_Config_Type(), new ProfitCenter { ProfitCenterId = ProfitCenterId, Name = "Barra", CheckHeaderLine1 = "Bienvenidos" });
            // Group 1 holds only profit center 10.
            W("PCG.CFG", new PCG_Config_Type(), new ProfitCenterGroup { Id = 1, Name = "Todos", ProfitCenters = new List<int> { ProfitCenterId } });
            W("TERM2.B.CFG", new TERM2_B_Config_Type(), new PosTerminal { Id = TerminalId, Name = "Bar 1", ProfitCenterId = ProfitCenterId, TerminalGroupId = 1 });
            W("EST.CFG", new EST_Config_Type(), new TerminalContext { TerminalId = TerminalId, StoreId = 1, StoreName = "Centro", TerminalGroupId = 1 });
            // The record's Id is the enum value cast to int.
            W("TO.CFG", new TO_Config_Type(), new TerminalOption { Id = (int)TerminalOptionValue.TO_530_86_Store_Level });
            // Two screens, but only screen 1 gets a label.
            W("SCR1.B.CFG", new SCR1_B_Config_Type(), new Screens { Id = 1, ScreenTypeId = 3 }, new Screens { Id = 2, ScreenTypeId = 1 });
            W("SCR1.L.002.CFG", new Scr1_L_Config_Type(), new Screens { Id = 1, Name = "Principal" });
            // Screen 1 has buttons for items 101 and 102 side by side in row 1.
            W("SRX.CFG", new SRX_Config_Type(),
                new ScreenLayout { ScreenId = 1, ButtonId = 1, ObjectTypeId = 1, ObjectId = 101, Row = 1, Column = 1 },
                new ScreenLayout { ScreenId = 1, ButtonId = 2, ObjectTypeId = 1, ObjectId = 102, Row = 1, Column = 2 });
            // Screen 1 is the default screen for terminal 7 in profit center 10; the reference
            // date is stored as text.
            W("TTG.CFG", new TTG_Config_Type(), new ScreenSchedule { TerminalId = TerminalId, ProfitCenterId = ProfitCenterId, DefaultScreenId = 1, ReferenceDate = "2024-01-01" });
            W("PSM1.CFG", new PSM1_Config_Type(), new ScreenMealPeriod { MealPeriodId = 1, PrimaryMenuId = 1 });
            W("TERN.CFG", new TERN_Config_Type(), new Transition { ScreenId = 1, TransitionId = 2, TransitionName = "Pagar" });
            W("TM.CFG", new TM_Config_Type(), new Table { Id = 12, ProfitCenterId = ProfitCenterId, TableText = "T12", SeatCount = 4 });
            // Meal period 1 uses check type 1 and price level 1, and MPSTART1 gives it one start
            // on day 1 at 1100.
            W("MLP1.B.CFG", new MLP1_B_Config_Type(), new MealPeriod { Id = 1, DefaultCheckTypeId = 1, DefaultPriceLevelId = 1 });
            W("MLP1.L.002.CFG", new MLP1_L_Config_Type(), new MealPeriod { Id = 1, Name = "Almuerzo" });
            W("MPSTART1.B.CFG", new MPSTART1_B_Config_Type(), new MealPeriodStart { Id = 1, DayOfWeekId = 1, StartTime = 1100, PriceLevelId = 1 });
            W("CT1.CFG", new CT1_Config_Type(), new CheckType { Id = 1, Name = "Mesa", PriceLevelId = 1 });
            W("RC.CFG", new RC_Config_Type(), new RevenueCategory { Id = 1, Name = "Comida", RevenueGroup = RevenueGroup.Food });
            W("TN2.B.CFG", new TN2_B_Config_Type(), new Tender { Id = 1, Name = "Efectivo", OverTenderCode = OverTenderType.Change });
            W("TX1.CFG", new TX1_Config_Type(), new Tax { Id = 1, Name = "IVA", Percentage = 10000, TaxCategoryId = 1 });
            W("TXC.CFG", new TXC_Config_Type(), new TaxCategory { Id = 1, Name = "Ventas" });
            // For check type 1, tax group 1 maps to tax 1, the only tax defined.
            W("TAXGRP1.CFG", new TAXGRP1_Config_Type(), new CheckTypeTaxGroupTax { CheckTypeId = 1, TaxGroupId = 1, TaxId = 1 });
            W("VATREV1.CFG", new VATREV1_Config_Type(), new CheckTypeVatRevenueCategory { CheckTypeId = 1, RevenueCategoryId = 1, TaxId = 1 });
            W("VATGRAT1.CFG", new VATGRAT1_Config_Type(), new GratuityVatTax { CheckTypeId = 1, GratuityId = 1, TaxId = 1 });
            // Both gratuities are in category 1, which GSC1 marks as a services charge; the second
            // sets TenderGratFlag.
            W("GSC.CFG", new GSC_Config_Type(),
                new Gratuity { Id = 1, Description = "Servicio", CategoryId = 1, Rate = 100000 },
                new Gratuity { Id = 2, Description = "Propina", CategoryId = 1, TenderGratFlag = true });
            W("GSC1.CFG", new GSC1_Config_Type(), new GratuityCategory { Id = 1, Name = "Servicio", IsServicesCharge = true });
            // Gratuity 1 under check type 1 is tied to tax 1 and revenue category 1, and GSRJ1
            // applies it to every revenue category code.
            W("GST.CFG", new GST_Config_Type(), new CheckTypeGratuityTax { CheckTypeId = 1, GratuityId = 1, TaxId = 1, IsSalesTaxBasisFromGrat = true });
            W("GSR.CFG", new GSR_Config_Type(), new CheckTypeGratuityRevenue { CheckTypeId = 1, GratuityId = 1, RevenueCategoryId = 1 });
            W("GSRJ1.CFG", new GSRJ1_Config_Type(), new CheckTypeGratuityRevenueCode { CheckTypeId = 1, GratuityId = 1, RevenueCategoryCode = CheckTypeGratuityRevenueCodeType.All });
            // Discount 1 uses rule 1. DISCRULE gives that rule its date range, and RULE ties it to
            // item 101 at item level.
            W("DISC1.CFG", new DISC1_Config_Type(), new Discount { Id = 1, Name = "Personal", Amount = 1000, IsPercentBased = true, RuleId = 1 });
            W("DISCRULE.CFG", new DISCRULE_Config_Type(), new DiscountRule { RuleId = 1, RuleDateFrom = new DateTime(2024, 1, 1), RuleDateTo = new DateTime(2030, 1, 1) });
            W("RULE.CFG", new RULE_Config_Type(), new DiscountRuleConstraint { RuleId = 1, RuleConstraintId = 1, RCTableValueId = 101, IsItemLevel = true });
            W("VR1.B.CFG", new VR1_B_Config_Type(), new VoidReason { Id = 1, Name = "Derramado" });
            W("KVDEPT.CFG", new KVDEPT_Config_Type(), new KitchenDepartment { Id = 1, Name = "Parrilla" });

            // 86'd items: cola in the profit center, burger at store level
            using (var file = File.Create(Path.Combine(posDbFolder, "SMU86ITEMS.DAT")))
                foreach (var record in new[] { new SMU_86_ITEM { ItemId = 102, ProfitCenterId = ProfitCenterId }, new SMU_86_ITEM { ItemId = 101 } })
                    file.Write(record.Serialize(), 0, record.BinarySize);
        }
    }
}
