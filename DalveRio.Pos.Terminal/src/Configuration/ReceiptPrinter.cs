/*
 * Network receipt printer settings: address, separate printing and status ports, left margin,
 * name, and inverted and default-font flags.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class ReceiptPrinter
    {
        public int Id { get; set; }

        public string IPAddress { get; set; }

        public short LeftMargin { get; set; }

        public short PrintingPort { get; set; }

        public short StatusPort { get; set; }
        public string Name { get; set; }

        public bool IsInverted { get; set; }

        public bool IsUsingDefaultFont { get; set; }
    }
}
