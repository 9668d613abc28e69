namespace DalveRio.Pos.Terminal.Configuration
{
    using System.Collections.Generic;

    /// <summary>
    /// Item routing data with the printers its tickets go to.
    /// </summary>
    public class ItemKitchenPrinters
    {
        /// <summary>
        /// Printers is never null after construction, though a caller can still assign null.
        /// </summary>
        public ItemKitchenPrinters()
        {
            //initialized to 0 count since there is an instance of this class show up with null Printer List
            this.Printers = new List<KitchenPrinter>(0);
        }

        public int ItemId { get; set; }
        public string KitchenPrinterLabel { get; set; }
        public short ProductClassId { get; set; }
        public bool IsOpenPricePrompt { get; set; }
        public bool IsWeighted { get; set; }
        /// <summary>
        /// Empty means no kitchen printer.
        /// </summary>
        public List<KitchenPrinter> Printers { get; set; }
    }
}
