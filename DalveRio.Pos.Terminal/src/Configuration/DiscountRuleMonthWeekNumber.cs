/*
 * Week positions 1 to 4 within a month, with Last as 5; there is no zero member.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public enum DiscountRuleMonthWeekNumber
    {
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Last = 5
    }
}
