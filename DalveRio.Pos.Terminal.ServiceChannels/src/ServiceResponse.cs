using System.ServiceModel;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	/// <summary>
	/// Error response class.
	/// </summary>
	public class ServiceResponse
	{
		public ServiceResponse()
		{
			// Default response carries a success status in the "SYS" category.
			ErrorStatus = new SystemErrorStatus();
		}

		public ServiceResponse(ErrorStatusDto errorStatus)
		{
			ErrorStatus = errorStatus;
		}

		public ErrorStatusDto ErrorStatus { get; set; }
	}

	/// <summary>
	/// Response object for ServiceResponse.
	/// </summary>
	public class ServiceResponseDto
	{
		/// <summary>
		/// Default constructor sets internal ErrorStatus to success.
		/// </summary>
		public ServiceResponseDto()
		{
			// Default status has number 0 and no category set.
			ErrorStatus = new ErrorStatusDto();
		}

		/// <summary>
		/// Error code.
		/// </summary>
		public ErrorStatusDto ErrorStatus { get; set; }
	}
}
