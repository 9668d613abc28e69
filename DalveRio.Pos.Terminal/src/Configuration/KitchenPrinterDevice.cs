/*
 * Describes one kitchen printer device by id and name: its model, its serial settings (port, baud
 * rate, data and stop bits, parity, handshake), its network settings (IP address, printing and
 * status ports), a connection type, a connected device, a backup device, and primary and secondary
 * print language ids.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class KitchenPrinterDevice
    {
        #region Properties
        public int Id { get; set; }
        public string Name { get; set; }
        public byte ModelId { get; set; }
        public byte PortNumber { get; set; }
        public int BaudRate { get; set; }
        public byte DataBits { get; set; }
        public byte StopBits { get; set; }
        public byte Parity { get; set; }
        public byte Handshake { get; set; }
        public int BackupDeviceId { get; set; }
        public KpConnectionType ConnectionType { get; set; }
        public short ConnectedDeviceId { get; set; }
        public string IpAddress { get; set; }
        public string Abbreviation { get; set; }
        public short IpPrintingPort { get; set; }
        public byte PrimaryPrintLanguageId { get; set; }
        public byte SecondaryPrintLanguageId { get; set; }
        public short IpStatusPort { get; set; }

        #endregion
    }
}
