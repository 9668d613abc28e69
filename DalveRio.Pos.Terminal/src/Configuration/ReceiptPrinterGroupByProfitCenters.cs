/*
 * Assigns a printer to a profit center and flags whether it is that profit center's default
 * receipt printer.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class ReceiptPrinterGroupByProfitCenters
    {
        public int PrinterId { get; set; }

        public int ProfitCenterId { get; set; }

        public bool IsDefaultReceiptPrinter { get; set; }
    }
}
