/*
 * Criteria for an item search: free text, paging by page number and page size, a list of ids, and
 * optional revenue category, product class and item group ids.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    using System.Collections.Generic;

    public class ItemSearchFilter
    {
        #region Properties

        public string SearchText { get; set; }

        public int Page { get; set; }

        public int PageSize { get; set; }

        public int? RevenueCategoryId { get; set; }

        public List<int> Ids { get; set; }

        public int? ProductClassId { get; set; }

        public int? ItemGroupId { get; set; }

        #endregion Properties
    }
}
