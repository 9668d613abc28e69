/*
 * Holds one print format entry for a device: format id, code and label, plus byte codes for print
 * flag, color, character size and added line.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class KPFormat
    {
        #region --- Properties ---

        public int DeviceId { get; set; }
        public int FormatId { get; set; }
        public short FormatCode { get; set; }
        public byte FormatPrintFlag { get; set; }
        public byte FormatColorCode { get; set; }
        public byte FormatCharSizeCode { get; set; }
        public byte FormatAddLineFlag { get; set; }
        public string FormatLabel { get; set; }

        #endregion
    }
}
