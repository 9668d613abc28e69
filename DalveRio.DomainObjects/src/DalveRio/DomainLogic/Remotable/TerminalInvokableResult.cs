using System;

namespace DalveRio.DomainLogic.Remotable
{
	/// <summary>
	/// Object passed back from a Remotable pos to HQ call.
	/// </summary>
	[Serializable]
	public class TerminalInvokableResult
	{
		#region Private Attributes
		/// <summary>
		/// These fields are protected so subclasses can set them directly.
		/// </summary>
		protected byte[] _result;
		protected int _statusCode;
		protected int _actionCode;
		/// <summary>
		/// ErrorMessage starts empty, not null, so callers can test its length without a null
		/// check.
		/// </summary>
		protected string _errorMessage = string.Empty;
		#endregion

		#region Construction

		public TerminalInvokableResult() { }

		/// <summary>
		/// Only the status is set. Result stays null and the action code stays 0.
		/// </summary>
		public TerminalInvokableResult(int statusCode)
		{
			this._statusCode = statusCode;
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// Where the result of the operation performed by a backoffice remote proxy object is stored.
		/// </summary>
		public byte[] Result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// The overall status of the operation.  E.g., success or failed.  We know that if this number
		/// failed, for instance, that the entire result may be suspect.
		/// </summary>
		public int TerminalStatusCode
		{
			get { return _statusCode; }
			set { _statusCode = value; }
		}

		public int TerminalActionCode
		{
			get { return _actionCode; }
			set { _actionCode = value; }
		}

		public string ErrorMessage
		{
			get { return _errorMessage; }
			set { _errorMessage = value; }
		}

		#endregion
	}
}
