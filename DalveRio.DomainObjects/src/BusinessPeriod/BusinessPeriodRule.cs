/*
 * Holds one store's business-period definition: when the period starts and ends, whether it
 * repeats and how often, and the dates and weekdays that the repetition covers. Dates are kept in
 * string fields and pass through XMLSafeString on every get and set. Each read therefore parses
 * the stored text again rather than returning a cached DateTime. The two weekday bounds are the
 * only values the setters check; every other property stores what it is given.
 */
using System;

using DalveRio.Common;

namespace DalveRio.DomainObjects.BusinessPeriod
{
	#region BusinessPeriodRule

	/// <summary>
	/// Marked [Serializable] so runtime formatters can copy the protected fields as they stand,
	/// with the dates in their string form.
	/// </summary>
	[Serializable]
    public class BusinessPeriodRule
    {
        #region members

        protected long _id = 0;
        protected int _storeID = 0;
        /// <summary>
        /// _start, _end and the two repeat-range fields hold the XMLSafeString text form of their
        /// dates, and stay null until the matching DateTime setter runs.
        /// </summary>
        protected string _start;
        protected string _end;
        /// <summary>
        /// A new rule repeats daily, counts as a basis period, and has both weekday bounds at 0, a
        /// value the setters themselves would accept.
        /// </summary>
        protected bool _repeats = true;
        protected bool _isBasis = true;
        protected string _repeatRangeStart;
        protected string _repeatRangeEnd;
        protected bool _noRepeatRangeEnd = false;
        protected RepeatFrequencyType _frequency = RepeatFrequencyType.Daily;
        protected int _repeatRangeDayOfWeekStart = 0;
        protected int _repeatRangeDayOfWeekEnd = 0;
        protected int _rowVersion = 0;

        #endregion

        public long BusinessPeriodID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int StoreID
        {
            get { return _storeID; }
            set { _storeID = value; }
        }

        public bool Repeats
        {
            get { return _repeats; }
            set { _repeats = value; }
        }

        public bool IsBasisPeriod
        {
            get { return _isBasis; }
            set { _isBasis = value; }
        }

        public bool NoRepeatRangeEnd
        {
            get { return _noRepeatRangeEnd; }
            set { _noRepeatRangeEnd = value; }
        }

        /// <summary>
        /// Reads parse _start each time and writes replace it with converted text, so the value
        /// read back is whatever survives the round trip through XMLSafeString.
        /// </summary>
        public DateTime StartofBusinessPeriod
        {
            get {  return XMLSafeString.ConvertDateTimeFromXMLSafeString(_start); }
            set { _start = XMLSafeString.ConvertDateTimeToXMLSafeString(value); }
        }

        public DateTime EndofBusinessPeriod
        {
            get { return XMLSafeString.ConvertDateTimeFromXMLSafeString(_end); }
            set { _end = XMLSafeString.ConvertDateTimeToXMLSafeString(value); }
        }

        public RepeatFrequencyType RepeatFrequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }

        public DateTime StartofRepeatRange
        {
            get { return XMLSafeString.ConvertDateTimeFromXMLSafeString(_repeatRangeStart); }
            set { _repeatRangeStart = XMLSafeString.ConvertDateTimeToXMLSafeString(value); }
        }

        public DateTime EndofRepeatRange
        {
            get { return XMLSafeString.ConvertDateTimeFromXMLSafeString(_repeatRangeEnd); }
            set { _repeatRangeEnd = XMLSafeString.ConvertDateTimeToXMLSafeString(value); }
        }

        public int RepeatRangeDayOfWeekStart
        {
            get { return _repeatRangeDayOfWeekStart; }
            set
            {
                // Accepts 0 through 6 inclusive; a value such as 7 or -1 throws and leaves the
                // stored bound unchanged.
                if (value >= 0 && value <= 6)
                {
                    _repeatRangeDayOfWeekStart = value;
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("RepeatRangeDayOfWeekStart", value, "must be in the range of 0 to 6");
                }
            }
        }

        public int RepeatRangeDayOfWeekEnd
        {
            get { return _repeatRangeDayOfWeekEnd; }
            set
            {
                // Uses the same 0 to 6 check as the start bound; nothing here compares the two, so
                // a start of 5 with an end of 2 is accepted.
                if (value >= 0 && value <= 6)
                {
                    _repeatRangeDayOfWeekEnd = value;
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("RepeatRangeDayOfWeekEnd", value, "must be in the range of 0 to 6");
                }
            }

        }

        public int RowVersion
        {
            get { return _rowVersion; }
            set { _rowVersion = value; }
        }
    }

    #endregion

}
