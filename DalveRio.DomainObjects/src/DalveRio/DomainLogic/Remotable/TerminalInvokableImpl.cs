/*
 * Abstract base derived from MarshalByRefObject, so its instances are reached by reference across
 * application domain boundaries; subclasses implement Execute.
 */
using System;
using DalveRio.DomainObjects;
using DalveRio.Pos.Utilities;

namespace DalveRio.DomainLogic.Remotable
{
	public abstract class TerminalInvokableImpl : MarshalByRefObject, ITerminalInvokable
	{
		#region Construction
		protected TerminalInvokableImpl() { }
		#endregion

		#region ITerminalInvokable Members

		public abstract ILsrSerializable Execute(TerminalContext context, ILsrSerializable data);

		#endregion
	}
}
