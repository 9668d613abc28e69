/*
 * Holds a revenue category as plain settable properties with no logic or validation, so each value
 * is exactly what was last assigned.
 */
using DalveRio.DomainObjects;

namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Revenue category with tipping, loyalty and tender restriction flags.
    /// </summary>
    public class RevenueCategory
    {
        public RevenueGroup RevenueGroup { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsTenderRestriction { get; set; }
        public bool IsSalesTippable { get; set; }
        public bool IsLoyaltyEarnEligible { get; set; }
        public bool IsLoyaltyRedeemEligible { get; set; }
        /// <summary>
        /// The tax code is kept as text, unlike the integer Id.
        /// </summary>
        public string PrimaryTaxCode { get; set; }
    }
}
