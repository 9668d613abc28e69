/*
 * Holds a schedule id, start and end dates as strings, and start and end times as integer minute
 * counts.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class Schedule
    {
        public int ScheduleId { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public int StartTimeMinutes { get; set; }
        public int EndTimeMinutes { get; set; }
    }
}
