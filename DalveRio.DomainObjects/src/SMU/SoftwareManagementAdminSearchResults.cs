/*
 * Pairs a sequence of SoftwareStatusDto rows with a TotalRecords count that is set separately from
 * the sequence.
 */
using System.Collections.Generic;

namespace DalveRio.DomainObjects.SMU
{
    #region Software Management Class move to BSL (TFS#14637)

    public class SoftwareManagementAdminSearchResults
    {
        public IEnumerable<SoftwareStatusDto> Results { get; set; }
        public int TotalRecords { get; set; }
    } 
    #endregion
}
