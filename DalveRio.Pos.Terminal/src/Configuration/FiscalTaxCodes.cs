/*
 * Pairs a fiscal type with a primary and a secondary tax code string.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class FiscalTaxCodes
	{
		public int Id { get; set; }

		public FiscalType FiscalType { get; set; }

		public string PrimaryTaxCode { get; set; }

		public string SecondaryTaxCode { get; set; }
	}
}
