/*
 * Carries a folio's posting account and folio number, card number, guest name and room, profit
 * center group and tender, alcohol and tobacco restrictions, account type and discount settings.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class Folio
	{
		public string PostingAccount { get; set; }

		public string FolioNumber { get; set; }

		public string CardNumber { get; set; }

		public string GuestName { get; set; }

		public short ProfitCenterGroupId { get; set; }

		public string RoomNumber { get; set; }

		public byte Tenderid { get; set; }

		public bool IsAlcoholRestricted { get; set; }

		public bool IsTobaccoRestricted { get; set; }

		public string AccountType { get; set; }

		public bool AllowProductDiscounts { get; set; }

		public string DiscountCode { get; set; }
	}
}
