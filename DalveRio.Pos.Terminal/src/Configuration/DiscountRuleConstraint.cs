/*
 * Links a discount rule to one constraint; the two read-only properties are views over the stored
 * ids.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class DiscountRuleConstraint
    {
        public int RuleId { get; set; }
        public int RuleConstraintId { get; set; }
        public int RCTableValueId { get; set; }
        public bool IsItemLevel { get; set; }
        /// <summary>
        /// RuleConstraintId is cast straight to the enum, so an id with no matching member gives an
        /// unnamed enum value rather than an error.
        /// </summary>
        public DiscountRuleConstraintType ConstraintType
        {
            get { return (DiscountRuleConstraintType)RuleConstraintId; }
        }
        public int ConfigurationObjectId
        {
            get { return RCTableValueId; }
        }
    }
}
