/*
 * Defines a package: its name, a product mix item id, texts for buttons, kitchen printer, kitchen
 * video and receipt, and its collection of package items.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    using System.Collections.Generic;

    public class Package
    {
        #region Properties
        public int Id { get; set; }
        public string Name { get; set; }
        public int ProductMixItemId { get; set; }
        public string ButtonText1 { get; set; }
        public string ButtonText2 { get; set; }
        public string KitchenPrinterText { get; set; }
        public string KitchenVideoText { get; set; }
        public string ReceiptText { get; set; }
        #endregion
        public ICollection<PackageItem> Items { get; set; }
    }
}
