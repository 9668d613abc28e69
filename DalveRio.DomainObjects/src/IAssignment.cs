/*
 * A validatable assignment that also exposes a settable integer ID.
 */
namespace DalveRio.DomainObjects
{
	public interface IAssignment : IValidatable
	{
		int ID
		{	
			get;
			set;
		}
	}
}
