/*
 * Runs domain logic from a context and untyped parameters, returning an object.
 */
using DalveRio.DomainObjects;

namespace DalveRio.DomainLogic.Remotable
{
	public interface IDomainInvokable
	{
		object Execute(Context context,object parameters);
	}
}
