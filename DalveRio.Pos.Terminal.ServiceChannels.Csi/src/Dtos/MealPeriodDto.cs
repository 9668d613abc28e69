/*
 * Defines the meal-period data exchanged with the service: a period's id, name and price level; a
 * request keyed by terminal; the resolved current period; and a named schedule of start minutes
 * for each weekday.
 */
using System;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class MealPeriodDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int PriceLevelId { get; set; }
    }


    public class GetMealPeriodInfoDto
    {
        public int TerminalId { get; set; }
        /// <summary>
        /// MealPeriodId and StoreTime are both nullable, so a request can leave the period and the
        /// time unset.
        /// </summary>
        public int? MealPeriodId { get; set; }
        public DateTime? StoreTime { get; set; }
    }

    public class CurrentMealPeriodInfoDto
    {
        public int DefaultCheckTypeId { get; set; }
        public int PriceLevelId { get; set; }
        public int MealPeriodId { get; set; }
    }


    public class MealPeriodScheduleDto
    {

        public string Name { get; set; }
        /// <summary>
        /// This Id is a long, while the MealSchedule entries use int ids.
        /// </summary>
        public long Id { get; set; }
        public List<MealSchedule> Schedules { get; set; }
    }

    public class MealSchedule
    {
        public int MealPeriodId { get; set; }
        public int PriceLevelId { get; set; }
        /// <summary>
        /// Each weekday from Sunday to Saturday has its own start-minutes field, and they are
        /// stored independently.
        /// </summary>
        public int SuStartMinutes { get; set; }
        public int MoStartMinutes { get; set; }
        public int TuStartMinutes { get; set; }
        public int WeStartMinutes { get; set; }
        public int ThStartMinutes { get; set; }
        public int FrStartMinutes { get; set; }
        public int SaStartMinutes { get; set; }

    }
}
