namespace DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles
{
    using DalveRio.Pos.Terminal.Configuration;

    // The record layouts of the menu cook files. A ".B" file holds the settings of its objects,
    // the ".L.nnn" file beside it their texts in language nnn, matched on the id.

    /// <summary>MI1.B.CFG: menu items.</summary>
    public class MI1_B_Config_Type : CookerBoxcar<Item>
    {
        public MI1_B_Config_Type()
            : base("Id ItemName TaxGroupId ProductClassId RevenueCategoryId ItemGroupId SecurityId TareWeight IsSpecialInstruction " +
                   "IsPromptForPrice IsItemNotActive IsTaxIncluded IsPrintOnCheck IsWeighted IsDiscountabled IsVoidable AllowPriverOverride " +
                   "IsOpenNamePrompt IsAlcoholRestricted IsTobaccoRestricted IsChallenge25 CoverCount Cost VideoCategory VideoDepartment " +
                   "VideoCooktime TerminalGroupId")
        {
        }
    }

    /// <summary>MIS1.B.CFG: store-level menu items, in the layout of MI1.B.CFG.</summary>
    public class MI1_B_Config_Type_StoreLevel : MI1_B_Config_Type
    {
    }

    /// <summary>MI3.L.nnn.CFG: menu item texts.</summary>
    public class MI3_L_Config_Type : CookerBoxcar<Item>
    {
        public MI3_L_Config_Type()
            : base("Id ItemName Abbreviation1 Abbreviation2 KitchenPrinterLabel VideoLabel ReceiptLabel")
        {
        }
    }

    /// <summary>MOD1.B.CFG: modifiers.</summary>
    public class MOD1_B_Config_Type : CookerBoxcar<Modifier>
    {
        public MOD1_B_Config_Type()
            : base("Id MenuItemId LinkedChoiceGroupId DiscountId ItemGroupId IsPrintToCheck KitchenPrinterIds KpPrintWithItem BasePrice " +
                   "QuantityCategoryID VideoCategory VideoDepartment VideoCooktime")
        {
        }
    }

    /// <summary>MODS1.B.CFG: store-level modifiers, in the layout of MOD1.B.CFG.</summary>
    public class MOD1_B_Config_Type_StoreLevel : MOD1_B_Config_Type
    {
    }

    /// <summary>MOD1.L.nnn.CFG: modifier texts.</summary>
    public class MOD1_L_Config_Type : CookerBoxcar<Modifier>
    {
        public MOD1_L_Config_Type()
            : base("Id Name Abbreviation1 Abbreviation2 KitchentPrinterText KitchenVideoText KpText VideoText")
        {
        }
    }

    /// <summary>CHGRP1.B.CFG: choice groups.</summary>
    public class CHGRP1_B_Config_Type : CookerBoxcar<ChoiceGroup>
    {
        public CHGRP1_B_Config_Type()
            : base("Id Name MinChoice MaxChoice")
        {
        }
    }

    /// <summary>CHGRP1.L.nnn.CFG: choice group texts.</summary>
    public class CHGRP1_L_Config_Type : CookerBoxcar<ChoiceGroup>
    {
        public CHGRP1_L_Config_Type()
            : base("Id Label Abbreviation1 Abbreviation2")
        {
        }
    }

    /// <summary>CG1.CFG: the modifiers of each choice group.</summary>
    public class CG1_Config_Type : CookerBoxcar<ModifierAndChoiceGroup>
    {
        public CG1_Config_Type()
            : base("ChoiceGroupId ModifierId ChoiceGroupName")
        {
        }
    }

    /// <summary>MC1.CFG: the choice groups of each item.</summary>
    public class MC1_Config_Type : CookerBoxcar<ItemAndChoiceGroup>
    {
        public MC1_Config_Type()
            : base("ItemId ChoiceGroupId TerminalGroupId")
        {
        }
    }

    /// <summary>SK1.B.CFG: item SKU numbers.</summary>
    public class SK1_Config_Type : CookerBoxcar<ItemSkuNumber>
    {
        public SK1_Config_Type()
            : base("Sku ItemId TerminalGroupId")
        {
        }
    }

    /// <summary>SKUS.B.CFG: store-level SKU numbers, in the layout of SK1.B.CFG.</summary>
    public class SKU_Config_Type : SK1_Config_Type
    {
    }

    /// <summary>MP1.CFG: item prices by price level.</summary>
    public class MP1_Config_Type : CookerBoxcar<ItemPriceLevel>
    {
        public MP1_Config_Type()
            : base("ItemId PriceLevelId Price ScheduleId TerminalGroupId")
        {
        }
    }

    /// <summary>SPC.CFG: modifier prices by price level.</summary>
    public class SPC_Config_Type : CookerBoxcar<ModifierAndPriceLevel>
    {
        public SPC_Config_Type()
            : base("ModifierId PriceLevelId Price")
        {
        }
    }

    /// <summary>PCLS1.B.CFG: product classes.</summary>
    public class PCLS1_B_Config_Type : CookerBoxcar<ProductClass>
    {
        public PCLS1_B_Config_Type()
            : base("Id DefaultMenuItemGroupId DefaultRevenueCategoryId DefaultReportCategoryId DefaultSecurityId DefaultTaxGroupId " +
                   "AlcoholRestricted TobaccoRestricted")
        {
        }
    }

    /// <summary>PCLS1.L.nnn.CFG: product class names.</summary>
    public class PCLS1_L_Config_Type : CookerBoxcar<ProductClass>
    {
        public PCLS1_L_Config_Type()
            : base("Id Name")
        {
        }
    }

    /// <summary>COMBO1.B.CFG: packages.</summary>
    public class COMBO1_B_Config_Type : CookerBoxcar<Package>
    {
        public COMBO1_B_Config_Type()
            : base("Id ProductMixItemId")
        {
        }
    }

    /// <summary>COMBO1.L.nnn.CFG: package texts.</summary>
    public class COMBO1_L_Config_Type : CookerBoxcar<Package>
    {
        public COMBO1_L_Config_Type()
            : base("Id Name ButtonText1 ButtonText2 KitchenPrinterText KitchenVideoText ReceiptText")
        {
        }
    }

    /// <summary>COMBOITEM1.CFG: the entries of each package (ComboId).</summary>
    public class COMBOITEM1_Config_Type : CookerBoxcar<PackageItem>
    {
        public COMBOITEM1_Config_Type()
            : base("ComboId Id Type Sequence Price Quantity IsReceiptPrint")
        {
        }
    }

    /// <summary>SELGRP1.B.CFG: selection groups.</summary>
    public class SELGRP1_B_Config_Type : CookerBoxcar<SelectionGroup>
    {
        public SELGRP1_B_Config_Type()
            : base("Id")
        {
        }
    }

    /// <summary>SELGRP1.L.nnn.CFG: selection group texts.</summary>
    public class SELGRP1_L_Config_Type : CookerBoxcar<SelectionGroup>
    {
        public SELGRP1_L_Config_Type()
            : base("Id Name Prompt PendingText ReceiptText KitchenPrinterText ControlText")
        {
        }
    }

    /// <summary>SELGRPITEM1.CFG: the items of each selection group.</summary>
    public class SELGRPITEM1_Config_Type : CookerBoxcar<SelectionGroupItem>
    {
        public SELGRPITEM1_Config_Type()
            : base("SelectionGroupId Id Sequence AdjustmentAmount")
        {
        }
    }

    /// <summary>SI1.B.CFG: special instructions.</summary>
    public class SI1_B_Config_Type : CookerBoxcar<SpecialInstruction>
    {
        public SI1_B_Config_Type()
            : base("Id SIType ItemGroupID TerminalGroupId")
        {
        }
    }

    /// <summary>SI1.L.nnn.CFG: special instruction texts.</summary>
    public class SI1_L_Config_Type : CookerBoxcar<SpecialInstruction>
    {
        public SI1_L_Config_Type()
            : base("Id Name ButtonText1 ButtonText2")
        {
        }
    }
}
