/*
 * Returns an array of SoftwareStatusDto rows together with a client version string and the
 * nullable paging values.
 */
using System;

namespace DalveRio.DomainObjects.SMU
{
    public class SoftwareStatusSearchResult
    {
        public SoftwareStatusDto[] Results { get; set; }
        public String CurrentClientVersion { get; set; }
        public Nullable<int> PageNumber { get; set; }
        public Nullable<int> ResultsPerPage { get; set; }
    }
}
