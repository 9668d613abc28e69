/*
 * Describes a tier with its CMS id, maximum limit, reward value as text, name and description.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class Tier
	{
		public int TierId { get; set; }

		public int CMSId { get; set; }

		public int MaxLimit { get; set; }

		public string RewardValue { get; set; }

		public string TierName { get; set; }

		public string TierDesc { get; set; }
	}
}
