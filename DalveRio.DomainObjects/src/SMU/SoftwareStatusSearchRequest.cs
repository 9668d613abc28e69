/*
 * Optional page number and page size, both nullable so either can be left out.
 */
using System;

namespace DalveRio.DomainObjects.SMU
{
    public class SoftwareStatusSearchRequest
    {
        public Nullable<int> PageNumber { get; set; }
        public Nullable<int> ResultsPerPage { get; set; }
    }
}
