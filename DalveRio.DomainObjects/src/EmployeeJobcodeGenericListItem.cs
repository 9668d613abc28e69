/*
 * Holds an employee's ID, name, enterprise and store identifiers together with a list of job code
 * items, exposed through IGenericListItem.
 */
using System.Collections.Generic;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for EmployeeJobcodeGenericListItem.
	/// </summary>
	public class EmployeeJobcodeGenericListItem : IGenericListItem
	{
        public int ID { get; set; }
        public string Name { get; set; }
        public int EnterpriseCreatedId { get; set; }
        public int StoreId { get; set; }

        public List<GenericListItem> JobCodes { get; set; }
    }
}
