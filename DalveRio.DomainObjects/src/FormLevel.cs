/*
 * Two form levels: Enterprise with value 0 and Division with value 1.
 */
namespace DalveRio.DomainObjects
{
	public enum FormLevel
	{
		Enterprise	= 0,
		Division	= 1
	}
}
