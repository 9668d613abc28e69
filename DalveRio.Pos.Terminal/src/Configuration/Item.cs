/*
 * Holds one menu item's configuration: the ids that place it in tax, product, revenue, item group
 * and security settings, the flags that control pricing, weighing, discounts, voids and age
 * limits, and its labels for receipts, buttons, kitchen printers and video. Joined collections
 * carry its choice groups, kitchen printers, prices and SKUs. The class meets several interfaces
 * through derived read-only properties: the cook grouping mirrors the terminal group, the button
 * texts mirror the abbreviations, and Text combines the name with the id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using Transactions.Financial;

    public class Item : ICookTypeGroupable, IConfigurationObject, IButtonBindable, IButtonSingleTextBindable
    {
        #region Properties
        public int Id { get; set; }
        public int TaxGroupId { get; set; }
        public int ProductClassId { get; set; }
        public int RevenueCategoryId { get; set; }
        public int ItemGroupId { get; set; }
        public int SecurityId { get; set; }
        public decimal TareWeight { get; set; }
        public bool IsSpecialInstruction { get; set; }
        public bool IsPromptForPrice { get; set; }
        public bool IsItemNotActive { get; set; }
        public bool IsTaxIncluded { get; set; }
        public bool IsPrintOnCheck { get; set; }
        public bool IsWeighted { get; set; }
        public bool IsDiscountabled { get; set; }
        public bool IsVoidable { get; set; }
        public bool AllowPriverOverride { get; set; }
        public bool IsOpenNamePrompt { get; set; }
        public bool IsAlcoholRestricted { get; set; }
        public bool IsTobaccoRestricted { get; set; }
        public bool IsChallenge25 { get; set; }
        public int CoverCount { get; set; }
        public int Cost { get; set; }
        public int VideoCategory { get; set; }
        public int VideoDepartment { get; set; }
        public short VideoCooktime { get; set; }
        public string ReceiptLabel { get; set; }
        public string Abbreviation1 { get; set; }
        public string Abbreviation2 { get; set; }
        public string KitchenPrinterLabel { get; set; }
        public string VideoLabel { get; set; }
        /// <summary>
        /// Browsable(false) hides this property and CookGroupingId from property grids and other
        /// designers that read System.ComponentModel attributes.
        /// </summary>
        [Browsable(false)]
        public int TerminalGroupId { get; set; }
        [Browsable(false)]
        public int CookGroupingId { get { return this.TerminalGroupId; } }
        #endregion

        public string ItemName { get; set; }
        public string ItemGroupName { get; set; }
        public string ProductClassName { get; set; }

        // Joined Properties
        public IEnumerable<ItemChoiceGroup> ChoiceGroups { get; set; }
        public IEnumerable<ItemKitchenPrinter> KitchenPrinters { get; set; }
        public IEnumerable<ItemPrice> Prices { get; set; }
        public IEnumerable<ItemSku> Skus { get; set; }
        /// <summary>
        /// Button captions come straight from the abbreviations, so editing Abbreviation1 or
        /// Abbreviation2 also changes the button text.
        /// </summary>
        public string ButtonText1 { get { return Abbreviation1; } }

        public string ButtonText2 { get { return Abbreviation2; } }

        /// <summary>
        /// Example: ItemName "Burger" with Id 42 gives "Burger (#42)"; a null ItemName gives "
        /// (#42)".
        /// </summary>
        public string Text { get { return string.Format("{0} (#{1})", ItemName, Id); } }
    }
}
