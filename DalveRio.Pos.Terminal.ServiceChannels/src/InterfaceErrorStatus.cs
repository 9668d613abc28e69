/*
 * Interface-category error status whose ErrorCode is "INT" followed by the number, so 42 gives
 * "INT42". A vendor's own error can be attached alongside it.
 */
using System.Runtime.Serialization;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	[DataContract]
	public class InterfaceErrorStatus : ErrorStatus
	{
		/// <summary>
		/// Defaults are number 0, a null message and a null VendorError.
		/// </summary>
		public InterfaceErrorStatus()
			: this(0, null)
		{
		}

		public InterfaceErrorStatus(int errorNumber, string message)
		{
			ErrorNumber = errorNumber;
			Message = message;
		}

		public InterfaceErrorStatus(int errorNumber, string message, VendorError vendorError) : this(errorNumber, message)
		{
			VendorError = vendorError;
		}

		[DataMember]
		public VendorError VendorError { get; set; }

		[DataMember]
		public override string ErrorCode
		{
			get { return string.Format("INT{0}", ErrorNumber); }
		}
	}
}
