/*
 * One entry of a package: its type, sequence position, price, quantity, combo id, and whether it
 * prints on the receipt.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class PackageItem
    {
        #region Properties
        public int Id { get; set; }
        public int ComboId { get; set; }
        public PackageItemType Type { get; set; }
        public int Sequence { get; set; }
        public long Price { get; set; }
        public int Quantity { get; set; }
        public bool IsReceiptPrint { get; set; }
        #endregion
    }
}
