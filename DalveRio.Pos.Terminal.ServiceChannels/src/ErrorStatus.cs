/*
 * Abstract data-contract base for error statuses. It holds an error number and a message, which
 * default to 0 and null, and each subclass must supply the ErrorCode that is serialized with them.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	[DataContract]
	public abstract class ErrorStatus
	{
		protected ErrorStatus() : this( 0, null )
		{
		}

		protected ErrorStatus( int errorNumber, string message )
		{
			ErrorNumber = errorNumber;
			Message = message;
		}

		[DataMember]
		public int ErrorNumber { get; set; }

		[DataMember]
		public string Message { get; set; }

		[DataMember]
		public abstract string ErrorCode { get; }
	}
}
