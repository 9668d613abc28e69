/*
 * Executes against a TerminalContext, taking and returning ILsrSerializable data.
 */
using DalveRio.DomainObjects;

namespace DalveRio.DomainLogic.Remotable
{
	public interface ITerminalInvokable
	{
		ILsrSerializable Execute(TerminalContext context,ILsrSerializable data);
	}
}
