/*
 * Pairs a profit center id with whether it is the terminal's primary one.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class TerminalProfitCenter
    {
        public int ProfitCenterId { get; set; }
        public bool IsPrimary { get; set; }
    }
}
