using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// An exception class for representing an invalid
	/// Tlog Transaction
	/// </summary>
	public class InvalidTlogTransactionException : Exception
	{
		/// <summary>
		/// Carries only a message, with no inner exception.
		/// </summary>
		public InvalidTlogTransactionException(string message) 
			: base(message)
		{
		}
	}
}
