/*
 * Carries enterprise, division and store ids and names, an offline flag, a time zone and paging
 * values; the class validates none of them.
 */
using System;

namespace DalveRio.DomainObjects.SMU
{
    public class SoftwareManagementAdminSearchFilter
    {
        public int EnterpriseId { get; set; }
        public string EnterpriseName { get; set; }

        public int StoreId { get; set; }
        public string DivisionName { get; set; }

        public int DivisionId { get; set; }
        public string StoreName { get; set; }
      
        public bool Offline { get; set; }
        public string TimeZone { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
}
