/*
 * Gives a terminal in a profit center its default screen, with a reference date held as a string,
 * a reference day count and a flag for the new schedule.
 */
using System.ComponentModel;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class ScreenSchedule : ICookTypeGroupable
    {
        public int DefaultScreenId { get; set; }

        public int ProfitCenterId { get; set; }
        
        public string ReferenceDate { get; set; }

        public short ReferenceDayCount { get; set; }

        public int TerminalId { get; set; }

        public string TerminalName { get; set; }

        public bool UseNewSchedule { get; set; }
        [Browsable(false)]
        public int TerminalGroupId { get; set; }

        /// <summary>
        /// Groups by TerminalGroupId rather than TerminalId, even though each row also names its
        /// own terminal.
        /// </summary>
        [Browsable(false)]
        public int CookGroupingId
        {
            get { return TerminalGroupId; }
        }
    }
}
