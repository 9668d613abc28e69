/*
 * Converts between Unix seconds and UTC DateTime values, and parses four-digit card expiry strings
 * into the first day of the expiry month. Expiry parsing returns DateTime.MinValue on any failure
 * instead of throwing.
 */
using System;

namespace DalveRio.Pos.Utilities
{
    public static class DateTimeTool
    {
        private static readonly DateTime UnixBase = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// For example, 86400 gives 1970-01-02 00:00 with Kind Utc, and a negative value gives a
        /// time before 1970.
        /// </summary>
        public static DateTime UnixTimeToDateTime(this long unixTime)
        {
            return UnixBase.AddSeconds(unixTime);
        }

        /// <summary>
        /// For the 32-bit time_t fields of the boxcar records.
        /// </summary>
        public static DateTime UnixTimeToDateTime(this int unixTime)
        {
            return UnixTimeToDateTime((long)unixTime);
        }

        public static long DateTimeToUnixTime(this DateTime date)
        {
            // A local time is converted to UTC first; an unspecified time is read as UTC.
            // Integer division drops the fraction, e.g. 1.9 s after the epoch gives 1.
            if (date.Kind == DateTimeKind.Local)
            {
                date = date.ToUniversalTime();
            }
            return (date.Ticks - UnixBase.Ticks) / TimeSpan.TicksPerSecond;
        }

        /// <summary>
        /// Reads month then year, so "0325" gives 1 March 2025. Years below 21 and months outside 1
        /// to 12 give DateTime.MinValue.
        /// </summary>
        public static DateTime CreditCardExpirationFromMonthYear(this string value)
        {
            if (string.IsNullOrEmpty(value) || value.Length != 4 || !int.TryParse(value, out _))
            {
                return DateTime.MinValue;
            }

            var year = int.Parse(value.Substring(2, 2));
            var month = int.Parse(value.Substring(0, 2));

            if (year < 21 || month > 12 ||  year > 99 || month < 1)
            {
                return DateTime.MinValue;
            }

            return new DateTime(year + 2000, month, 1);
        }

        /// <summary>
        /// Reads year then month, so "2503" gives 1 March 2025, and the same range checks apply.
        /// </summary>
        public static DateTime CreditCardExpirationFromYearMonth(this string value)
        {
            if (string.IsNullOrEmpty(value) || value.Length != 4 || !int.TryParse(value, out _))
            {
                return DateTime.MinValue;
            }

            var year = int.Parse(value.Substring(0, 2));
            var month = int.Parse(value.Substring(2, 2));

            if (year < 21 || month > 12 || year > 99 || month < 1)
            {
                return DateTime.MinValue;
            }

            return new DateTime(year + 2000, month, 1);
        }

        /// <summary>
        /// Uses reflection and returns null when the object has no public instance property with
        /// that name.
        /// </summary>
        public static object GetValue(this object param, string propertyName)
        {
            return param.GetType().GetProperty(propertyName)?.GetValue(param);
        }
    }
}
