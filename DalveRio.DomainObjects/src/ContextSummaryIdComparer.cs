/*
 * ContextSummaryIdComparer orders customer, enterprise, division or store summaries by ID for
 * non-generic sorts. Two summaries of the same type compare by ID; any other pair, including mixed
 * types or nulls, returns -1.
 */
using DalveRio.DomainObjects;

namespace DalveRio.DomainObjects
{
    using System.Collections;

	public class ContextSummaryIdComparer : IComparer 
		{
            public ContextSummaryIdComparer()
            { }

			public int Compare(object x, object y) 
			{
				int returnValue =0;
				if(x is CustomerSummary && y is CustomerSummary)
				{
					return (((CustomerSummary)x).ID).CompareTo(((CustomerSummary)y).ID);
				}
				else if(x is EnterpriseSummary && y is EnterpriseSummary)
				{
					return (((EnterpriseSummary)x).ID).CompareTo(((EnterpriseSummary)y).ID);
				}
				else if(x is DivisionSummary && y is DivisionSummary)
				{
					return (((DivisionSummary)x).ID).CompareTo(((DivisionSummary)y).ID);
				}
				else if(x is StoreSummary && y is StoreSummary)
				{
					return (((StoreSummary)x).ID).CompareTo(((StoreSummary)y).ID);
				}
				else 
				{	
                    // Returns -1 whatever the argument order, so Compare(customer, store) and
                    // Compare(store, customer) both give -1.
                    returnValue = -1;
				}
				return returnValue;
			}

		}
}
