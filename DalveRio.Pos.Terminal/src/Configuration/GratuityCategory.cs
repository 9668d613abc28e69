/*
 * Describes one gratuity category: its name and two abbreviations, whether it counts as a service
 * charge, and whether it is eligible for loyalty earning and redeeming.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class GratuityCategory
    {
        #region --- Properties ---

        public short Id { get; set; }
        public string Name { get; set; }
        public bool IsServicesCharge { get; set; }
        public string Abbreviation1 { get; set; }
        public string Abbreviation2 { get; set; }
        public bool IsLoyaltyEarnEligible { get; set; }
        public bool IsLoyaltyRedeemEligible { get; set; }

        #endregion
    }
}
