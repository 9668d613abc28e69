/*
 * Decides whether a discount rule applies at a given terminal wall-clock time. IsDiscountAvailable
 * first bounds the date by RuleDateFrom and RuleDateTo, then either treats the range as one
 * continuous span or checks the recurrence pattern for today and, for windows that pass midnight,
 * for yesterday. The private helpers turn the mask, day, ordinal and month properties into day
 * numbers of the month being tested, and they only read those properties.
 */
using System;
using System.Collections.Generic;
namespace DalveRio.Pos.Terminal.Configuration
{
	public class DiscountRule
	{
		public int RuleId { get; set; }

		public DateTime RuleDateFrom { get; set; }

		public DateTime RuleDateTo { get; set; }

		/// <summary>
		/// Minutes after midnight: they are multiplied by 60 and compared with the seconds elapsed
		/// today, so 1320 is 22:00, and an end of 120 admits 02:00:00 but not 02:00:30.
		/// </summary>
		public int RuleStartTimeMinutes { get; set; }

		public int RuleEndTimeMinutes { get; set; }

		public int RuleRecurrenceType { get; set; }

		/// <summary>
		/// Bits 0 to 6 select Sunday to Saturday; bit 0x200 makes the monthly and yearly patterns
		/// use a plain day number, and FindOrdinalDayOfMonth acts on the whole values 128 and 256.
		/// </summary>
		public int RuleDayofweekMask { get; set; }

		public int RuleDayofmonth { get; set; }

		public byte RuleOrdinalDay { get; set; }

		public int RuleMonthofyear { get; set; }

		public int RuleRevenueGroup { get; set; }

		/// <summary>
		/// Builds a new list on each call from RuleRevenueGroup bits: 1 Beverage, 2 Food, 4 Other,
		/// 8 SodaOrNonAlcholicBeverage. A value of 5 yields Beverage and Other; higher bits are
		/// ignored.
		/// </summary>
		public List<RevenueGroup> ApplicableRevenueGroups
		{
			get
			{
				List<RevenueGroup> list = new List<RevenueGroup>(4);
				if (1 == (RuleRevenueGroup & 1))
				{
					list.Add(RevenueGroup.Beverage);
				}
				if (2 == (RuleRevenueGroup & 2))
				{
					list.Add(RevenueGroup.Food);
				}
				if (4 == (RuleRevenueGroup & 4))
				{
					list.Add(RevenueGroup.Other);
				}
				if (8 == (RuleRevenueGroup & 8))
				{
					list.Add(RevenueGroup.SodaOrNonAlcholicBeverage);
				}
				return list;
			}
		}

		public bool IsDiscountAvailable(DateTime terminalWallClockDateTime)
		{
			DateTime dateFrom = Convert.ToDateTime(RuleDateFrom);
			DateTime dateTo = Convert.ToDateTime(RuleDateTo);
			int startMinutes = Convert.ToInt32(RuleStartTimeMinutes);
			int endMinutes = Convert.ToInt32(RuleEndTimeMinutes);
			DiscountRuleOccurencePattern discountRuleOccurencePattern = (DiscountRuleOccurencePattern)RuleRecurrenceType;
			// Same clock time one day earlier, used to ask whether a window that passes midnight
			// began yesterday.
			DateTime previousDay = terminalWallClockDateTime.AddHours(-24.0);
			int secondsOfDay = terminalWallClockDateTime.Hour * 60 * 60 + terminalWallClockDateTime.Minute * 60 + terminalWallClockDateTime.Second;
			// Runs before any pattern check, so the after-midnight part of a window that opens on
			// RuleDateTo is not honoured on the following day.
			if (!(terminalWallClockDateTime.Date >= dateFrom) || !(terminalWallClockDateTime.Date <= dateTo))
			{
				return false;
			}
			if (discountRuleOccurencePattern > 0)
			{
				if (IsDayInRecurrencePattern(discountRuleOccurencePattern, terminalWallClockDateTime))
				{
					if (startMinutes < endMinutes)
					{
						if (secondsOfDay >= startMinutes * 60 && secondsOfDay <= endMinutes * 60)
						{
							return true;
						}
					}
					else if (endMinutes <= startMinutes)
					{
						// The window passes midnight, or spans a full day when start equals end.
						// With start 1320 and end 120, 23:30 is true here because 84600 seconds is
						// at least 79200.
						if (secondsOfDay >= startMinutes * 60)
						{
							return true;
						}
						// Before the end time, the window belongs to yesterday, so yesterday must
						// match the pattern and not precede RuleDateFrom; at 01:00, 3600 is within
						// 7200.
						if (IsDayInRecurrencePattern(discountRuleOccurencePattern, previousDay) && previousDay.Date >= dateFrom.Date && secondsOfDay <= endMinutes * 60)
						{
							return true;
						}
					}
					else if (secondsOfDay >= startMinutes * 60)
					{
						return true;
					}
				}
				else if (startMinutes >= endMinutes && IsDayInRecurrencePattern(discountRuleOccurencePattern, previousDay) && secondsOfDay <= endMinutes * 60)
				{
					// Today fails the pattern, but yesterday matched and its window passes
					// midnight, so the hours up to the end time still count.
					return true;
				}
			}
			else
			{
				// Non-recurring rule, read as one continuous span: for a rule from the 1st to the
				// 3rd with start 600 and end 1080, all of the 2nd is true, the 1st from 10:00 and
				// the 3rd until 18:00.
				if (terminalWallClockDateTime.Date != dateFrom.Date && terminalWallClockDateTime.Date != dateTo.Date)
				{
					return true;
				}
				if (terminalWallClockDateTime.Date == dateFrom.Date && terminalWallClockDateTime.Date != dateTo.Date)
				{
					if (secondsOfDay >= startMinutes * 60)
					{
						return true;
					}
				}
				else if (terminalWallClockDateTime.Date != dateFrom.Date && terminalWallClockDateTime.Date == dateTo.Date)
				{
					if (secondsOfDay <= endMinutes * 60)
					{
						return true;
					}
				}
				else if (terminalWallClockDateTime.Date == dateFrom.Date && terminalWallClockDateTime.Date == dateTo.Date && secondsOfDay >= startMinutes * 60 && secondsOfDay <= endMinutes * 60)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Daily always matches. Weekly tests the weekday bit. Monthly and yearly, the latter only
		/// in RuleMonthofyear, use a fixed day when bit 0x200 is set, else FindOrdinalDayOfMonth.
		/// The Nth variants use an ordinal day, where 5 means the last day, or the range from
		/// FindOrdinalDaysOfWeekOfMonth. Unlisted patterns give false.
		/// </summary>
		private bool IsDayInRecurrencePattern(DiscountRuleOccurencePattern discountRuleOccurence, DateTime current)
		{
			bool result = false;
			int iTypeOfDayMask = RuleDayofweekMask;
			int iDayOfMonth = RuleDayofmonth;
			int iMonth = RuleMonthofyear;
			byte ordinalDay = RuleOrdinalDay;
			int iOneWdayInMask = 0;
			int endDay = 0;
			int day = 0;
			switch (discountRuleOccurence)
			{
			case DiscountRuleOccurencePattern.RecursDaily:
				result = true;
				break;
			case DiscountRuleOccurencePattern.RecursWeekly:
				if (IsDayChosen((uint)iTypeOfDayMask, current.DayOfWeek, out iOneWdayInMask))
				{
					result = true;
				}
				break;
			case DiscountRuleOccurencePattern.RecursMonthly:
				if ((iTypeOfDayMask & 0x200) != 0)
				{
					if (current.Day == iDayOfMonth)
					{
						result = true;
					}
				}
				else
				{
					day = FindOrdinalDayOfMonth(iDayOfMonth, iTypeOfDayMask, current.Month, current.Year);
					if (day > 0 && day == current.Day)
					{
						result = true;
					}
				}
				break;
			case DiscountRuleOccurencePattern.RecursMonthNth:
				if ((iTypeOfDayMask & 0x200) != 0)
				{
					if (ordinalDay == 5)
					{
						day = DateTime.DaysInMonth(current.Year, current.Month);
						if (current.Day == day)
						{
							result = true;
						}
					}
					else if (current.Day == ordinalDay)
					{
						result = true;
					}
				}
				else
				{
					day = FindOrdinalDaysOfWeekOfMonth(ordinalDay, iTypeOfDayMask, current.Month, current.Year, ref endDay);
					if (current.Day >= day && current.Day <= endDay)
					{
						result = true;
					}
				}
				break;
			case DiscountRuleOccurencePattern.RecursYearly:
				if (current.Month == iMonth)
				{
					if ((iTypeOfDayMask & 0x200) != 0)
					{
						if (current.Day == iDayOfMonth)
						{
							result = true;
						}
					}
					else
					{
						day = FindOrdinalDayOfMonth(iDayOfMonth, iTypeOfDayMask, current.Month, current.Year);
						if (day > 0 && day == current.Day)
						{
							result = true;
						}
					}
				}
				break;
			case DiscountRuleOccurencePattern.RecursYearNth:
				if (current.Month == iMonth)
				{
					if ((iTypeOfDayMask & 0x200) != 0)
					{
						if (ordinalDay == 5)
						{
							day = DateTime.DaysInMonth(current.Year, current.Month);
							if (current.Day == day)
							{
								result = true;
							}
						}
						else if (current.Day == ordinalDay)
						{
							result = true;
						}
					}
					else
					{
						day = FindOrdinalDaysOfWeekOfMonth(ordinalDay, iTypeOfDayMask, current.Month, current.Year, ref endDay);
						if (current.Day >= day && current.Day <= endDay)
						{
							result = true;
						}
					}
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Tests the bit 1 &lt;&lt; (int)dayOfWeek. It also reports the index of the mask's only
		/// set bit, or -1 when none or several are set: 0x08 gives 3, 0x0A gives -1.
		/// </summary>
		private bool IsDayChosen(uint dayOfWeekMask, DayOfWeek dayOfWeek, out int iOneWdayInMask)
		{
			bool result = false;
			iOneWdayInMask = findBitPosition(dayOfWeekMask);
			switch (dayOfWeek)
			{
			case DayOfWeek.Sunday:
				if ((dayOfWeekMask & 1) != 0)
				{
					result = true;
				}
				break;
			case DayOfWeek.Monday:
				if ((dayOfWeekMask & 2) != 0)
				{
					result = true;
				}
				break;
			case DayOfWeek.Tuesday:
				if ((dayOfWeekMask & 4) != 0)
				{
					result = true;
				}
				break;
			case DayOfWeek.Wednesday:
				if ((dayOfWeekMask & 8) != 0)
				{
					result = true;
				}
				break;
			case DayOfWeek.Thursday:
				if ((dayOfWeekMask & 0x10) != 0)
				{
					result = true;
				}
				break;
			case DayOfWeek.Friday:
				if ((dayOfWeekMask & 0x20) != 0)
				{
					result = true;
				}
				break;
			case DayOfWeek.Saturday:
				if ((dayOfWeekMask & 0x40) != 0)
				{
					result = true;
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Returns the day of the Nth weekday (mask 128) or Nth Saturday or Sunday (mask 256), or 0
		/// when counting runs past the month's end; any other mask leaves the date on the 1st and
		/// returns 1.
		/// </summary>
		private int FindOrdinalDayOfMonth(int iDayOfMonth, int iTypeOfDayMask, int iMonth, int iYear)
		{
			int count = 0;
			int weeks = 0;
			int target = 0;
			DateTime date = new DateTime(iYear, iMonth, 1, 12, 0, 0);
			if (iTypeOfDayMask == 128)
			{
				if (((1 << (int)date.DayOfWeek) & 0x41) != 0)
				{
					do
					{
						date = AddDays(1, date);
					}
					while (((1 << (int)date.DayOfWeek) & 0x41) != 0);
				}
				// Whole groups of five weekdays are skipped as 7-day jumps, and target weekdays
				// remain to count. For N=7 with the first weekday on Monday the 3rd, the jump
				// reaches Monday the 10th and one more weekday gives 11.
				target = ((iDayOfMonth > 5) ? (iDayOfMonth % 5 - 1) : (iDayOfMonth - 1));
				if (iDayOfMonth > 5)
				{
					weeks = iDayOfMonth / 5;
					date = AddDays(weeks * 7, date);
				}
				while (count < target)
				{
					date = AddDays(1, date);
					if (date.Month != iMonth)
					{
						return 0;
					}
					if (((1 << (int)date.DayOfWeek) & 0x41) == 0)
					{
						count++;
					}
				}
				if (target < 0)
				{
					date = date.AddDays(-1.0);
					if (date.DayOfWeek == DayOfWeek.Sunday)
					{
						date = date.AddDays(-2.0);
					}
				}
			}
			else if (iTypeOfDayMask == 256)
			{
				// Counts down once per Saturday or Sunday, starting on the 1st itself: for N=2 in
				// a month opening on a Wednesday, the 4th and 5th bring the count to 0, giving 5.
				count = iDayOfMonth;
				bool advance = false;
				do
				{
					if (advance)
					{
						date = date.AddDays(1.0);
					}
					advance = true;
					if (date.Month != iMonth)
					{
						return 0;
					}
					if ((iTypeOfDayMask & 0x100) != 0 && (date.DayOfWeek == DayOfWeek.Sunday || date.DayOfWeek == DayOfWeek.Saturday))
					{
						count--;
					}
				}
				while (count != 0);
			}
			return date.Day;
		}

		/// <summary>
		/// Returns the first day of a range in the ordinal-th calendar week (Sunday to Saturday,
		/// week 1 ending on the first Saturday) and writes its last day to endDay. A one-bit mask
		/// gives a single day; a mask without weekend bits gives that week's Monday to Friday;
		/// other masks give mostly a Saturday and the Sunday after it.
		/// </summary>
		private int FindOrdinalDaysOfWeekOfMonth(int ordinal, int iTypeOfDayMask, int iMonth, int iYear, ref int endDay)
		{
			int week = 1;
			int daysInMonth = DateTime.DaysInMonth(iYear, iMonth);
			int weekStart = 1;
			int weekEnd = 0;
			int startDay = 1;
			bool isFirstWeek = true;
			bool isTruncated = false;
			DateTime firstOfMonth = new DateTime(iYear, iMonth, 1, 12, 0, 0);
			weekEnd = weekStart + (6 - (int)firstOfMonth.DayOfWeek);
			if (isPowerOfTwo((uint)iTypeOfDayMask) == 1)
			{
				startDay = FindNthDayOfWeek(ordinal, iTypeOfDayMask, iMonth, iYear);
				endDay = startDay;
			}
			else
			{
				if (((iTypeOfDayMask & 0x41) == 0) && (weekStart == weekEnd))
				{
					ordinal++;
				}
				while (week < ordinal)
				{
					isFirstWeek = false;
					weekStart = weekEnd + 1;
					weekEnd = weekStart + 6;
					week++;
				}
				if (weekEnd > daysInMonth)
				{
					isTruncated = true;
					weekEnd = daysInMonth;
				}
				if ((iTypeOfDayMask & 0x41) == 0)
				{
					if (isFirstWeek)
					{
						startDay = ((firstOfMonth.DayOfWeek == DayOfWeek.Sunday) ? (weekStart + 1) : weekStart);
						endDay = weekEnd - 1;
					}
					else if (!isFirstWeek && !isTruncated)
					{
						startDay = weekStart + 1;
						endDay = weekEnd - 1;
					}
					else if (weekStart + 1 > daysInMonth)
					{
						startDay = weekStart - 6;
						endDay = weekStart - 2;
					}
					else
					{
						startDay = weekStart + 1;
						endDay = weekEnd;
					}
				}
				else if (isFirstWeek)
				{
					if (weekEnd - weekStart == 6)
					{
						startDay = weekStart;
						endDay = weekStart;
					}
					else
					{
						startDay = weekEnd;
						endDay = weekEnd + 1;
					}
				}
				else if (!isFirstWeek && !isTruncated)
				{
					if (firstOfMonth.DayOfWeek == DayOfWeek.Sunday)
					{
						startDay = weekStart - 1;
						endDay = weekStart;
					}
					else
					{
						startDay = weekEnd;
						endDay = ((weekEnd + 1 > daysInMonth) ? weekEnd : (weekEnd + 1));
					}
				}
				else
				{
					startDay = weekStart - 1;
					endDay = weekStart;
				}
			}
			return startDay;
		}

		/// <summary>
		/// Steps from the 1st to the masked weekday, then adds 7 days per further occurrence; the
		/// mask needs exactly one bit. Ordinal 5 starts from next month's 1st with ordinal 0, so
		/// the last step goes back a week: in a 30-day month opening on a Wednesday, the last
		/// Thursday is the 30th.
		/// </summary>
		private int FindNthDayOfWeek(int ordinalDay, int iTypeOfDayMask, int iMonth, int iYear)
		{
			int iOneWdayInMask = 0;
			DateTime dateTime = new DateTime(iYear, iMonth, 1, 12, 0, 0);
			if (ordinalDay == 5)
			{
				dateTime = dateTime.AddDays(DateTime.DaysInMonth(dateTime.Year, dateTime.Month));
				ordinalDay = 0;
			}
			if (!IsDayChosen((uint)iTypeOfDayMask, dateTime.DayOfWeek, out iOneWdayInMask))
			{
				dateTime = dateTime.AddDays(iOneWdayInMask - (int)dateTime.DayOfWeek + 7 * ((iOneWdayInMask < (int)dateTime.DayOfWeek) ? 1 : 0));
			}
			dateTime = dateTime.AddDays(7 * --ordinalDay);
			return dateTime.Day;
		}

		private DateTime AddDays(int days, DateTime dateTime)
		{
			return dateTime.AddDays(days);
		}

		/// <summary>
		/// Together with isPowerOfTwo, gives findBitPosition the bit index of a power of two, 64
		/// giving 6.
		/// </summary>
		private uint Log2n(uint n)
		{
			return (n <= 1) ? 0u : (1 + Log2n(n / 2u));
		}

		private int isPowerOfTwo(uint b)
		{
			return (b != 0 && (b & (b - 1)) == 0) ? 1 : 0;
		}

		private int findBitPosition(uint n)
		{
			return (isPowerOfTwo(n) != 0) ? ((int)Log2n(n)) : (-1);
		}
	}
}
