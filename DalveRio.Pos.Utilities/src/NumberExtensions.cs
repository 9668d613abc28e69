/*
 * Rounding and sign helpers for integer amounts.
 */
using System;

namespace DalveRio.Pos.Utilities
{
    public static class NumberExtensions
    {
        /// <summary>
        /// Math.Round defaults to round-half-to-even, so 5 scaled by 0.5 gives 2, while 7 scaled by
        /// 0.5 gives 4.
        /// </summary>
        public static long Scale(this long value, double factor)
        {
            return (long) Math.Round(value * factor);
        }

        public static int Scale(this int value, double factor)
        {
            return (int) Math.Round(value * factor);
        }

        /// <summary>
        /// Zero and negative values both give -1.
        /// </summary>
        public static int AdjustmentSign(this int value)
        {
            return value > 0 ? 1 : -1;
        }

        /// <summary>
        /// Zero has sign 0, so zero and 5 count as opposite, and so do zero and -5.
        /// </summary>
        public static bool IsOppositeSign(this int value, int comparedTo)
        {
            return Math.Sign(value) != Math.Sign(comparedTo);
        }
    }
}
