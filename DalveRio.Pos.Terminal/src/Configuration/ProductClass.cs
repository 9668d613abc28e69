/*
 * Describes a product class: the default menu item group, revenue category, report category,
 * security and tax group ids for its items, alcohol and tobacco restriction flags, and the display
 * names of those defaults.
 */
using DalveRio.Pos.Utilities;
using DalveRio.DomainObjects;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class ProductClass
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int DefaultMenuItemGroupId { get; set; }

        public int DefaultRevenueCategoryId { get; set; }

        public int DefaultReportCategoryId { get; set; }

        public int DefaultSecurityId { get; set; }

        public int DefaultTaxGroupId { get; set; }

        public bool AlcoholRestricted { get; set; }

        public bool TobaccoRestricted { get; set; }                
        /// <summary>
        /// These names sit beside the matching Default…Id values above, and nothing here keeps the
        /// two in step.
        /// </summary>
        public string MenuItemGroupName { get; set; }
        public string RevenueCategoryName { get; set; }        
        public string ReportCategoryName { get; set; }    
        public string SecurityLevelName { get; set; }       
        public string TaxGroupName { get; set; }
    }   
}
