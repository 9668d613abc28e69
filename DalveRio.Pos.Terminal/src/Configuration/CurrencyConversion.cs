/*
 * Holds one currency's conversion factors, as integers and as a decimal rate, with its decimal
 * places.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class CurrencyConversion
	{
		public byte DecimalPlaces { get; set; }

		public byte Id { get; set; }

		public int RateFactor { get; set; }

		public int ScaleFactor { get; set; }

		public decimal RateFactorDecimal { get; set; }
	}
}
