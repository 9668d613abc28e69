/*
 * Works out which meal period is in effect for a terminal, and which check type and price level
 * come with it. GetCurrentMealPeriod either takes an explicit meal period id or, when none is
 * given, walks the provider's weekly start times to find the entry whose span covers the store
 * time. It then looks the chosen id up among the provider's meal periods and throws
 * ConfigurationNotFoundException when none matches. CurrentMealPeriodInfo is the result object
 * that carries all three values.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Common;

    /// <summary>
    /// CheckTypeId and PriceLevelId here come from the chosen MealPeriodStart entry's
    /// AutoCheckTypeId and PriceLevelId, not from MealPeriod's own default fields.
    /// </summary>
    public class CurrentMealPeriodInfo
    {
        public int CheckTypeId { get; set; }
        public int PriceLevelId { get; set; }
        public MealPeriod MealPeriod { get; set; }
    }

    public class MealPeriod : ICookTypeGroupable
    {
        #region Properties
        public int Id { get; set; }
        public int SecurityId { get; set; }
        public int DefaultCheckTypeId { get; set; }
        public byte ReportTax { get; set; }
        public string ReceiptCode { get; set; }
        public string Name { get; set; }
        public string Abbreviation1 { get; set; }
        public string Abbreviation2 { get; set; }
        public int DefaultPriceLevelId { get; set; }
        [Browsable(false)]
        public int TerminalGroupId { get; set; }
        [Browsable(false)]
        public int CookGroupingId { get { return this.TerminalGroupId; } }
        #endregion
        
        /// <summary>
        /// With a positive mealPeriodId, the check type and price level are copied from the first
        /// start entry with that id. If no entry has that id, both stay 0, but the meal period is
        /// still looked up by that id. Any other id lets the weekly scan choose the period.
        /// </summary>
        public static CurrentMealPeriodInfo GetCurrentMealPeriod(ITerminalConfigurationProvider configurationProvider, TerminalInstanceAttributes terminalAttributes, DateTime storeTime, int mealPeriodId)
        {
            var currentMealPeriodInfo = new CurrentMealPeriodInfo();

            // The list is not sorted here. The scan below compares the store time with entries in
            // list order, treating them as ascending by day of week and then by start time.
            var mealPeriodStartTimes = configurationProvider.GetMealPeriodStartTimes(terminalAttributes).ToList();

            //MPN should be set only on Open Table screen, for other screens, it will be getting all set in the view
            if (mealPeriodId > 0)
            {
                var mealPeriodStartTime = mealPeriodStartTimes.FirstOrDefault(m => m.Id == mealPeriodId);

                if (mealPeriodStartTime != null)
                {
                    currentMealPeriodInfo.CheckTypeId = mealPeriodStartTime.AutoCheckTypeId;
                    currentMealPeriodInfo.PriceLevelId = mealPeriodStartTime.PriceLevelId;
                }
            }
            else
            {
                // Minutes since midnight, the same unit the StartTime values are compared in; for
                // example, 14:30 gives 870.
                var timeInMinutes = storeTime.Hour*60 + storeTime.Minute;
                // With an empty list this is -1, and the [0] access in the branch after next
                // throws ArgumentOutOfRangeException.
                var lastMealPeriod = mealPeriodStartTimes.Count - 1;
                // A single entry covers the whole week, so it wins whatever the time.
                if (mealPeriodStartTimes.Count == 1)
                {
                    mealPeriodId = mealPeriodStartTimes[0].Id;
                    currentMealPeriodInfo.CheckTypeId = mealPeriodStartTimes[0].AutoCheckTypeId;
                    currentMealPeriodInfo.PriceLevelId = mealPeriodStartTimes[0].PriceLevelId;
                }
                else if (storeTime.DayOfWeek < (DayOfWeek) mealPeriodStartTimes[0].DayOfWeekId ||
                    (storeTime.DayOfWeek == (DayOfWeek) mealPeriodStartTimes[0].DayOfWeekId && timeInMinutes < mealPeriodStartTimes[0].StartTime))
                {
                    // The store time falls before the week's first start, so the previous week's
                    // last period is still running. Example: the first entry is Sunday 360 and the
                    // store time is Sunday 05:00 (300), so the last entry is chosen.
                    var mealPeriodStartTime = mealPeriodStartTimes.Last();
                    mealPeriodId = mealPeriodStartTime.Id;
                    currentMealPeriodInfo.CheckTypeId = mealPeriodStartTime.AutoCheckTypeId;
                    currentMealPeriodInfo.PriceLevelId = mealPeriodStartTime.PriceLevelId;
                }
                else if ((DayOfWeek)mealPeriodStartTimes[lastMealPeriod].DayOfWeekId < storeTime.DayOfWeek ||
                (DayOfWeek)mealPeriodStartTimes[lastMealPeriod].DayOfWeekId == storeTime.DayOfWeek && (int)mealPeriodStartTimes[lastMealPeriod].StartTime < timeInMinutes)
                {
                    // The store time is past the week's last start, so that period runs until the
                    // week wraps. The comparison is strict, so a store time exactly at that start
                    // falls through to the loop.
                    var mealPeriodStartTime = mealPeriodStartTimes[lastMealPeriod];
                    mealPeriodId = mealPeriodStartTime.Id;
                    currentMealPeriodInfo.CheckTypeId = mealPeriodStartTime.AutoCheckTypeId;
                    currentMealPeriodInfo.PriceLevelId = mealPeriodStartTime.PriceLevelId;
                }
                else
                {
                    // Finds the first entry that starts later than the store time; the entry
                    // before it is the one in effect. Example: starts of Monday 360, Monday 660
                    // and Monday 1020 with a store time of Monday 12:00 (720): index 1 is not
                    // later, index 2 is, so index 1 is chosen.
                    for (int index = 1; index < mealPeriodStartTimes.Count; index++)
                    {
                        if (storeTime.DayOfWeek < (DayOfWeek) mealPeriodStartTimes[index].DayOfWeekId
                            ||
                            (storeTime.DayOfWeek == (DayOfWeek) mealPeriodStartTimes[index].DayOfWeekId &&
                             timeInMinutes < mealPeriodStartTimes[index].StartTime))
                        {
                            mealPeriodId = mealPeriodStartTimes[index - 1].Id;
                            currentMealPeriodInfo.CheckTypeId = mealPeriodStartTimes[index - 1].AutoCheckTypeId;
                            currentMealPeriodInfo.PriceLevelId = mealPeriodStartTimes[index - 1].PriceLevelId;
                            break;
                        }
                    }
                }

                //No Meal Period found, so use the last time
                if (mealPeriodId <= 0)
                {
                      // Reached when the loop finds no later start, for example when the store
                      // time equals the last entry's start exactly, or when the chosen entry's Id
                      // is not positive. The last entry then applies.
                      mealPeriodId = mealPeriodStartTimes[lastMealPeriod].Id;
                      currentMealPeriodInfo.CheckTypeId = mealPeriodStartTimes[lastMealPeriod].AutoCheckTypeId;
                      currentMealPeriodInfo.PriceLevelId = mealPeriodStartTimes[lastMealPeriod].PriceLevelId;
                }
            }

            // On the explicit-id path this uses the caller's id, even if no start entry matched
            // it.
            currentMealPeriodInfo.MealPeriod =configurationProvider.GetMealPeriods(terminalAttributes).FirstOrDefault(m => m.Id == mealPeriodId);
            
            // A missing period surfaces as an exception carrying the id, instead of a result with
            // a null MealPeriod.
            if(currentMealPeriodInfo.MealPeriod == null)
                throw new ConfigurationNotFoundException(ConfigurationAttributeTypes.MealPeriod, mealPeriodId, "MealPeriod");
            
            return currentMealPeriodInfo;
        }
    }
}
