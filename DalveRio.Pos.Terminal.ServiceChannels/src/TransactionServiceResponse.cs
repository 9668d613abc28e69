using System.ServiceModel;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	public class TransactionServiceResponse
	{
		/// <summary>
		/// Not set by default, so it may be null.
		/// </summary>
		public ErrorStatusDto ErrorStatus { get; set; }
	}

	public class OrderErrorStatus : ErrorStatusDto
	{
		/// <summary>
		/// Default constructor sets internal ErrorStatus to success.
		/// </summary>
		public OrderErrorStatus() : this( 0, null )
		{
			Category = "ORD";
		}

		/// <summary>
		/// Constructor sets internal ErrorStatus to specified error.
		/// </summary>
		/// <param name="errorNumber">Error code.</param>
		/// <param name="message">Message to include.</param>
		public OrderErrorStatus(int errorNumber, string message)
		{
			Category = "ORD";
			ErrorNumber = errorNumber;
			Message = message;
		}
	}
}
