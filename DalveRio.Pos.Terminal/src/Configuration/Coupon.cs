/*
 * Configures a coupon: its amount with percentage and open-price flags, maximum and threshold
 * amounts, prompt flag, the tender and profit center group it ties to, security id and SKU.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class Coupon
	{
		public string AccountNumber { get; set; }

		public int Amount { get; set; }

		public bool IsPercentageBased { get; set; }

		public bool IsOpenPriced { get; set; }

		public bool IsPromptExtraData { get; set; }

		public int Id { get; set; }

		public int MaxAmount { get; set; }

		public string Name { get; set; }

		public string Abbreviation1 { get; set; }

		public string Abbreviation2 { get; set; }

		public int ProfitCenterGroupId { get; set; }

		public int SecurityId { get; set; }

		public string SKU { get; set; }

		public int TenderId { get; set; }

		public int ThresholdAmount { get; set; }
	}
}
