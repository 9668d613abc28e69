/*
 * Groups one modifier's kitchen printers with its kitchen printer label and a with-item flag.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    using System.Collections.Generic;

    public class ModifierKitchenPrinters
    {
        public ModifierKitchenPrinters()
        {
            // Starts as an empty list, so Printers can be enumerated or added to without a null
            // check unless a caller replaces it.
            Printers = new List<KitchenPrinter>();
        }

        public int ModifierId { get; set; }
        public string KitchenPrinterLabel { get; set; }
        public bool IsWithItem { get; set; }
        public List<KitchenPrinter> Printers { get; set; }
    }
}
