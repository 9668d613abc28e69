/*
 * Links a tax to a revenue category with separate employee and patron percentages held as
 * integers.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class TaxRevenueCategory
    {
        public int TaxId { get; set; }

        public int RevenueCategoryId { get; set; }

        public int EmployeePercentage { get; set; }
        public int PatronPercentage { get; set; }
    }
}
