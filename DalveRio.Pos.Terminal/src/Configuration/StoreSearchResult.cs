/*
 * Returns a store's enterprise, division and store ids and names with its description, tenant and
 * context id, the same identity fields StoreConfiguration holds.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class StoreSearchResult
    {
        public int CustomerId { get; set; }
        public int EnterpriseId { get; set; }
        public string EnterpriseName { get; set; }

        public int DivisionId { get; set; }
        public string DivisionName { get; set; }

        public int StoreId { get; set; }
        public string StoreName { get; set; }

        public string Description { get; set; }

        public System.Guid ContextId { get; set; }
        public int TenantId { get; set; }
    }
}
