/*
 * Flags enum with one bit per member, so values combine with |; for example, Sunday | Saturday = 1
 * + 64 = 65.
 */
using System;

namespace DalveRio.Pos.Terminal.Configuration
{
    [Flags]
    public enum DiscountRuleDayOfWeek
    {
        None = 0,
        Sunday = 1 << 0,
        Monday = 1 << 1,
        Tuesday = 1 << 2,
        Wednesday = 1 << 3,
        Thursday = 1 << 4,
        Friday = 1 << 5,
        Saturday = 1 << 6,
        WeekDay = 1 << 7,
        WeekEndDay = 1 << 8,
        Day = 1 << 9
    }
}
