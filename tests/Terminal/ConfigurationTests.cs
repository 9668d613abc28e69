/*
 * Tests meal periods, the 86 profit center, profit center groups and discount windows against a
 * Fake configuration provider whose single handler answers by method name. Three meal periods
 * start at 06:00, 11:00 and 17:00 on day 1. Any option listed in optionsOn reads as enabled, and
 * any other method throws NotSupportedException, so an unexpected call fails the test.
 */
using System;
using System.Collections.Generic;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.Configuration;
using Xunit;

namespace DalveRio.Tests.Terminal
{
    public class ConfigurationTests
    {
        /// <summary>
        /// optionsOn lists the terminal options that GetTerminalOption reports as on; every other
        /// option reads as off.
        /// </summary>
        private static ITerminalConfigurationProvider Provider(params TerminalOptionValue[] optionsOn)
        {
            return Fake<ITerminalConfigurationProvider>.Of((name, args) =>
            {
                switch (name)
                {
                    case "GetMealPeriodStartTimes":
                        // StartTime is in minutes after midnight, so 6 * 60 stands for 06:00.
                        return new List<MealPeriodStart>
                        {
                            new MealPeriodStart { Id = 1, DayOfWeekId = 1, StartTime = 6 * 60, AutoCheckTypeId = 11, PriceLevelId = 1 },
                            new MealPeriodStart { Id = 2, DayOfWeekId = 1, StartTime = 11 * 60, AutoCheckTypeId = 12, PriceLevelId = 2 },
                            new MealPeriodStart { Id = 3, DayOfWeekId = 1, StartTime = 17 * 60, AutoCheckTypeId = 13, PriceLevelId = 3 },
                        };
                    case "GetMealPeriods":
                        return new List<MealPeriod> { new MealPeriod { Id = 1 }, new MealPeriod { Id = 2 }, new MealPeriod { Id = 3 } };
                    case "GetProfitCenterGroups":
                        return new List<ProfitCenterGroup> { new ProfitCenterGroup { Id = 4, ProfitCenters = new List<int> { 2, 3 } } };
                    case "GetTerminalOption":
                        // args[1] is the option being asked about, the second argument of
                        // GetTerminalOption.
                        return Array.IndexOf(optionsOn, (TerminalOptionValue)args[1]) >= 0;
                }
                throw new NotSupportedException(name);
            });
        }

        [Fact]
        public void MealPeriodProfitCenterAndDiscountWindowFollowTheStoreTime()
        {
            var attributes = new TerminalInstanceAttributes { CurrentProfitCenterId = 2, IcdGroupId = 0 };
            var provider = Provider();

            // 2024-05-06 is a Monday.
            var lunch = MealPeriod.GetCurrentMealPeriod(provider, attributes, new DateTime(2024, 5, 6, 12, 30, 0), 0);
            // 12:30 falls after the 11:00 start, so lunch is period 2, with its auto check type
            // 12.
            Assert.Equal(2, lunch.MealPeriod.Id);
            Assert.Equal(12, lunch.CheckTypeId);
            // Sunday at 09:00 has no start listed for its own day. The test expects period 3, the
            // 17:00 start that is the latest one before it in the weekly cycle.
            Assert.Equal(3, MealPeriod.GetCurrentMealPeriod(provider, attributes, new DateTime(2024, 5, 5, 9, 0, 0), 0).MealPeriod.Id);
            // Exactly 06:00 already counts as period 1, so a start time is inclusive.
            Assert.Equal(1, MealPeriod.GetCurrentMealPeriod(provider, attributes, new DateTime(2024, 5, 6, 6, 0, 0), 0).MealPeriod.Id);
            // Passing 9 as the last argument instead of 0 makes the lookup find nothing, and it
            // throws with the MealPeriod error code.
            var missing = Assert.Throws<ConfigurationNotFoundException>(() => MealPeriod.GetCurrentMealPeriod(provider, attributes, DateTime.Now, 9));
            Assert.Equal(ConfigurationAttributeTypes.MealPeriod, missing.ErrorCode);

            // With no options on, the 86 profit center is the terminal's current one, 2.
            // Store-level 86 gives 0, and the three ICD options together give -1.
            attributes.Set86ProfitCenter(provider);
            Assert.Equal(2, attributes.X86ProfitCenterId);
            attributes.Set86ProfitCenter(Provider(TerminalOptionValue.TO_530_86_Store_Level));
            Assert.Equal(0, attributes.X86ProfitCenterId);
            attributes.Set86ProfitCenter(Provider(TerminalOptionValue.TO_290_IcdEnabled, TerminalOptionValue.TO_291_IcdAnyProfitCenterForGroup, TerminalOptionValue.TO_1314_IcdUseTrackedGroupTo86));
            Assert.Equal(-1, attributes.X86ProfitCenterId);

            // Profit center 3 belongs to group 4 and 5 does not, while group 0 admits any profit
            // center.
            Assert.True(ConfigurationHelper.IsProfitCenterAllowedInGroup(attributes, provider, 3, 4));
            Assert.False(ConfigurationHelper.IsProfitCenterAllowedInGroup(attributes, provider, 5, 4));
            Assert.True(ConfigurationHelper.IsProfitCenterAllowedInGroup(attributes, provider, 5, 0));

            // Happy hour every day from 22:00 to 02:00, in May only.
            var rule = new DiscountRule { RuleDateFrom = new DateTime(2024, 5, 1), RuleDateTo = new DateTime(2024, 5, 31), RuleStartTimeMinutes = 22 * 60, RuleEndTimeMinutes = 2 * 60, RuleRecurrenceType = 1 };
            // The window wraps past midnight: its end at 120 minutes lies before its start at
            // 1320, so times after 22:00 or before 02:00 qualify within the rule's date range.
            Assert.True(rule.IsDiscountAvailable(new DateTime(2024, 5, 6, 23, 0, 0)));
            Assert.True(rule.IsDiscountAvailable(new DateTime(2024, 5, 7, 1, 30, 0)));
            // Midday lies outside the wrapped window, and a June night lies past RuleDateTo, so
            // both checks fail.
            Assert.False(rule.IsDiscountAvailable(new DateTime(2024, 5, 7, 12, 0, 0)));
            Assert.False(rule.IsDiscountAvailable(new DateTime(2024, 6, 1, 23, 0, 0)));
        }
    }
}
