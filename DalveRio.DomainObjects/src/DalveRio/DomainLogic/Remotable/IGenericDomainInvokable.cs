/*
 * Like IDomainInvokable, but also receives a MessageFunctionType with the parameters.
 */
using DalveRio.Common.TransactionProcessing;
using DalveRio.DomainObjects;

namespace DalveRio.DomainLogic.Remotable
{
	public interface IGenericDomainInvokable
	{
		object Execute(Context context, MessageFunctionType type, object parameters);
	}
}
