/*
 * Recurrence choices from NoRecurrence (0) through RecursYearNth (6), each with an explicit value.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public enum DiscountRuleOccurencePattern
    {
        NoRecurrence = 0,
        RecursDaily = 1,
        RecursWeekly = 2,
        RecursMonthly = 3,
        RecursMonthNth = 4,
        RecursYearly = 5,
        RecursYearNth = 6
    }
}
