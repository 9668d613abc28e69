using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// This class is a representation of a date range. 
	/// It consists of two DateTime properties, clearly named 
	/// Start and End
	/// </summary>
	[Serializable]
    public class DateRange
    {
        public DateTime Start;
        public DateTime End;
        /// <summary>
        /// Starts at 20 unless it is assigned.
        /// </summary>
        public Int32 SystemPeriodID = 20;
    }
}
