/*
 * Converts between whole minor-unit amounts and major-unit decimal or double values using a
 * divisor the caller supplies, formats amounts with zero, one or two decimals, and rounds amounts
 * to a basis. CurrencyDigitsToDivisor turns a digit count into the divisor the conversions take.
 * CalculateTaxIncludedPrice passes its per-unit result through CalculateRoundAmount, while
 * FactorRoundInteger scales and rounds integer amounts on its own. Every method is static and no
 * state is shared.
 */
using System;

namespace DalveRio.Pos.Utilities
{
	public static class MoneyTools
	{
		/// <summary>
		/// Despite its name, currencyDigits acts as a divisor here: 1 gives no decimals, 10 gives
		/// one, and any other value gives two, so 12345 with 100 gives 123.45 in the current
		/// culture's format.
		/// </summary>
		public static string ToMoney(this long value, int currencyDigits)
		{
			if (currencyDigits == 1)
			{
				return value.ToString("F0");
			}

			decimal formattedValue = (decimal)value / currencyDigits;

			if (currencyDigits == 10)
			{
				return formattedValue.ToString("F1");
			}

			return formattedValue.ToString("F2");
		}

		/// <summary>
		/// Uses the same divisor values only to choose the decimal count; the value itself is not
		/// divided.
		/// </summary>
		public static string ToMoney(this decimal value, int currencyDigits)
		{
			if (currencyDigits == 1)
			{
				return value.ToString("F0");
			}

			if (currencyDigits == 10)
			{
				return value.ToString("F1");
			}

			return value.ToString("F2");
		}

		public static decimal PenniesToDecimal(this long value, int currencyDivisor)
		{
			if (value == 0)
			{
				return (decimal.Zero);
			}
			return ((decimal)value / currencyDivisor);
		}

		public static decimal PenniesToDecimal(this int value, int currencyDivisor)
		{
			if (value == 0)
			{
				return (decimal.Zero);
			}
			return ((decimal)value / currencyDivisor);
		}

		public static double PenniesToDouble(this int value, int currencyDivisor)
		{
			if (value == 0)
			{
				return (0.0);
			}
			return ((double)value / currencyDivisor);
		}

		public static double PenniesToDouble(this long value, int currencyDivisor)
		{
			if (value == 0)
			{
				return (0.0);
			}
			return ((double)value / currencyDivisor);
		}


		public static double PenniesToDouble(this double value, int currencyDivisor)
		{
			if (value == 0)
			{
				return (0.0);
			}
			return (value / currencyDivisor);
		}

		public static long ToPennies(this double value, int currencyDivisor)
		{
			if (value == 0)
			{
				return (0);
			}
			return ((long)Math.Round(value * currencyDivisor, 0, MidpointRounding.AwayFromZero));
		}

		public static long ToPennies(this decimal value, int currencyDivisor)
		{
			if (value == decimal.Zero)
			{
				return (0);
			}
			// Midpoints round away from zero, so 1.005m with divisor 100 gives 100.5 and then 101.
			return ((long)Math.Round(value * currencyDivisor, 0, MidpointRounding.AwayFromZero));
		}

		public static int ToIntPennies(this decimal value, int currencyDivisor)
		{
			if (value == decimal.Zero)
			{
				return (0);
			}
			return ((int)Math.Round(value * currencyDivisor, 0, MidpointRounding.AwayFromZero));
		}


		public static long ToPennies(this int value, int currencyDivisor)
		{
			if (value == 0)
			{
				return (0);
			}
			return (value * currencyDivisor);
		}

		public static long DecimalToPennies(this decimal value, int currencyDivisor)
		{
			if (value == decimal.Zero)
			{
				return (0);
			}
			// Truncates toward zero instead of rounding, so 1.239m with divisor 100 gives 123.
			return ((long)(value * currencyDivisor));
		}

		/// <summary>
		/// Example: 2 digits gives divisor 100.
		/// </summary>
		public static int CurrencyDigitsToDivisor(int digits)
		{
			return (int)(Math.Pow(10, digits));
		}


		public static long IntegerToPennies(this int value, int currencyDivisor)
		{
			if (value == 0)
			{
				return (0);
			}
			return (value * currencyDivisor);
		}

		/// <summary>
		/// Returns dAmount rounded to a multiple of iRoundBasis; any roundType other than Down or
		/// Up takes the nearest branch.
		/// </summary>
		public static int CalculateRoundAmount(double dAmount, int iRoundBasis, RoundingType roundType)
		{
			bool blnNegativeVal = false;

			if (0 == dAmount)
			{
				return 0;
			}

			int iBaseAmt;

			if (1 == iRoundBasis && RoundingType.Down == roundType)
			{
				// The cast truncates toward zero, so -2.7 gives -2.
				iBaseAmt = (int)dAmount;
				return iBaseAmt; //ToInt truncates. No rounding needed.
			}

			if (dAmount < 0)
			{
				blnNegativeVal = true;
			}

			// check rounding inputs
			if (1 == iRoundBasis && RoundingType.Nearest == roundType)
			{
				// Rounding to the nearest 1 is decided by the first digit after '.' in the default
				// string form, so 2.5 gives base 2 and digit 5, for a result of 3. The tiny nudge
				// keeps values just below an integer from truncating one too low. The equality
				// check skips the extra step when the nudge already moved past it.
				string sValue = dAmount.ToString();
				int iDecimal = sValue.IndexOf(".");

				if (iDecimal > 0) // has decimal value
				{
					iBaseAmt = (int)(dAmount + (blnNegativeVal ? -0.00000001 : 0.00000001));

					if (sValue[iDecimal + 1] >= '5' && iBaseAmt == (int)dAmount)
						iBaseAmt += blnNegativeVal ? -1 : 1;

					return iBaseAmt;
				}

				// When no '.' is found, half is added away from zero before truncating.
				dAmount += blnNegativeVal ? -0.5 : 0.5;
				iBaseAmt = (int)dAmount;
				return iBaseAmt;
			}

			// we can make it positive for division and check rounding
			if (blnNegativeVal)
			{
				dAmount = -dAmount;
			}

			// Works on the magnitude: 137 with basis 10 gives 130, and Nearest adds 10 because the
			// remainder 7 is at least 5, giving 140. The sign is restored afterwards.
			iBaseAmt = (int)(dAmount / iRoundBasis) * iRoundBasis;

			if (RoundingType.Down == roundType)
			{
				// Do nothing
			}
			else if (RoundingType.Up == roundType)
			{
				// The tolerance keeps floating-point noise from pushing an exact multiple up a
				// step.
				double Tolerance = 0.00000001;
				if (dAmount - iBaseAmt > Tolerance)
					iBaseAmt += iRoundBasis;
			}
			else if (dAmount - iBaseAmt >= iRoundBasis / 2.0)
				iBaseAmt += iRoundBasis;

			// put minus back in if was negative
			if (blnNegativeVal)
			{
				iBaseAmt = -iBaseAmt;
			}

			return iBaseAmt;
		}

		public static int CalculateTaxIncludedPrice(long unitPrice, int quantity, long discountAmount, double taxRate)
		{
			// Backs tax out of the discounted line total, adds the discount back and divides per
			// unit: unit 110, quantity 2, no discount and rate 0.1 gives 220 / 1.1 / 2, about 100.
			return CalculateRoundAmount((double)((unitPrice * quantity - discountAmount) / (1 + taxRate) + discountAmount) / quantity, 1, RoundingType.Nearest);

		}

		public static int FactorRoundInteger(int iBaseAmt, double fFactor, RoundingType roundType, int iRoundBasis)
		{
			int iAmount;
			int iSign = iBaseAmt < 0 ? -1 : 1;

			// Rounds the magnitude and reapplies the sign at the end, so for negatives Up moves
			// away from zero and Down moves toward it.
			double dAmount = Math.Abs(iBaseAmt) * fFactor;

			switch (roundType)
			{
				case RoundingType.Up:
					dAmount = Math.Ceiling(dAmount);
					break;
				case RoundingType.Down:
					dAmount = Math.Floor(dAmount);
					break;
				default: //Normal
					// Adding 0.5 before the int cast rounds halves up.
					dAmount += 0.5;
					break;
			}

			iAmount = (int)dAmount;

			if (iRoundBasis > 1)
			{
				int iNonBasic = iAmount % iRoundBasis;
				if (iNonBasic != 0)
				{
					switch (roundType)
					{
						case RoundingType.Down:
							iAmount = iAmount - iNonBasic;
							break;
						case RoundingType.Up:
							iAmount = iAmount + (iRoundBasis - iNonBasic);
							break;
						default:
							// An exact half rounds down: 135 with basis 10 leaves remainder 5,
							// which is not more than 5, giving 130.
							if (iNonBasic > iRoundBasis / 2)
							{
								iAmount = iAmount + (iRoundBasis - iNonBasic);
							}
							else
							{
								iAmount = iAmount - iNonBasic;
							}
							break;
					}
				}
			}

			return iAmount * iSign;
		}
	}

	

}
