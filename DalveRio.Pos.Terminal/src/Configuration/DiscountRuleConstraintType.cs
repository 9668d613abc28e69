/*
 * Constraint kinds numbered 1 to 5; no member has the value 0.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public enum DiscountRuleConstraintType
    {
        ProductClass = 1,
        Item = 2,
        StoreItem = 3,
        CheckType = 4,
        Package = 5
    }
}
