/*
 * Links a terminal to a profit center and marks whether it is the terminal's primary one.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class TerminalProfitCenter
    {
        public int TerminalId { get; set; }

        public int ProfitCenterId { get; set; }

        public bool IsPrimary { get; set; }
    }
}
