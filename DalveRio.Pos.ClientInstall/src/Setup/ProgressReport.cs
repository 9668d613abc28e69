/*
 * Holds a status message and a completion percentage starting at zero.
 */
namespace DalveRio.Pos.ClientInstall.Setup
{
    public class ProgressReport
    {
        public string StatusMessage { get; set; }
        public int PercentageComplete { get; set; } = 0;
    }
}
