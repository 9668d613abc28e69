/*
 * Holds one account's id, name and number.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class GAAccount
	{
		public int AccountId { get; set; }

		public string AccountName { get; set; }

		public string AccountNumber { get; set; }
	}
}
