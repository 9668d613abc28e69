/*
 * Holds a bonus code with its start and end dates kept as strings.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class BonusCode
    {
        public string Code { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
    }
}
