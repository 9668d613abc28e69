/*
 * Holds one modifier's configuration: the menu item, discount and item group it refers to, a
 * linked choice group, texts for buttons, receipts, kitchen printers and video, kitchen printer
 * ids, a base price, a quantity category, video timing data, and joined kitchen printer and price
 * records.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    using System.Collections.Generic;

    public class Modifier
    {
        #region Properties
        public int Id { get; set; }
        public int MenuItemId { get; set; }
        public int LinkedChoiceGroupId { get; set; }
        public int DiscountId { get; set; }
        public int ItemGroupId { get; set; }
        public string Name { get; set; }
        public string Abbreviation1 { get; set; }
        public string Abbreviation2 { get; set; }
        public string KitchentPrinterText { get; set; }
        public string KitchenVideoText { get; set; }
        public bool IsPrintToCheck { get; set; }
        public string KpText { get; set; }
        public string VideoText { get; set; }
        public List<short> KitchenPrinterIds { get; set; }
        public bool KpPrintWithItem { get; set; } //Printed with Item if True else Independent
        public int BasePrice { get; set; }
        public int QuantityCategoryID { get; set; }
        public int VideoCategory { get; set; }
        public int VideoDepartment { get; set; }
        public short VideoCooktime { get; set; }
        #endregion

        /// <summary>
        /// Each joined row carries a ModifierId, along with either a printer id and primary flag or
        /// a price level and price.
        /// </summary>
        public IEnumerable<ModifierKitchenPrinter> KitchenPrinters { get; set; }
        public IEnumerable<ModifierPrice> Prices { get; set; }
    }
}
