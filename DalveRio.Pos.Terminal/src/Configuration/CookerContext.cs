/*
 * Wraps a PosContext with a cooker handle; the enterprise, division, store and currency divisor
 * properties read through Context, so they throw while it is null.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class CookerContext
	{
		public PosContext Context { get; set; }

		public int EnterpriseId => Context.EnterpriseId;

		public int DivisionId => Context.DivisionId;

		public int StoreId => Context.StoreId;

		public int CurrencyDivisor => Context.CurrencyDivisor;

		public decimal CookerHandle { get; set; }

		public override string ToString()
		{
			return $"CookerHandle [{CookerHandle}], Context: {Context}";
		}
	}
}
