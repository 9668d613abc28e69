/*
 * Links a terminal and a kitchen printer group to a printer, its device, an alternate device and a
 * device use id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class KitchenPrintersAllowedAtTerminal
    {
        #region --- Properties ---
        public int TerminalId { get; set; }
        public int KitchenPrinterGroupId { get; set; }
        public int PrinterId { get; set; }
        public int DeviceId { get; set; }
        public int AlternateDeviceId { get; set; }
        public int DevicelUseId { get; set; }
        #endregion
    }
}
