/*
 * Wraps an ErrorStatusDto in a response. The parameterless constructor starts with a "CFG" status
 * that has error number 0 and a null message. The other constructor stores the status it is given
 * as is, including null.
 */
using System.ServiceModel;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	/// <summary>
	/// Error response class.
	/// </summary>
	public class ConfigurationServiceResponse
	{
		public ConfigurationServiceResponse()
		{
			ErrorStatus = new ConfigurationErrorStatus();
		}

		public ConfigurationServiceResponse( ErrorStatusDto errorStatus )
		{
			ErrorStatus = errorStatus;
		}

		public ErrorStatusDto ErrorStatus { get; set; }
	}

	public class ConfigurationErrorStatus : ErrorStatusDto
	{
		public ConfigurationErrorStatus() : this( 0, null )
		{
			Category = "CFG";
		}

		public ConfigurationErrorStatus( int errorNumber, string message )
		{
			Category = "CFG";
			ErrorNumber = errorNumber;
			Message = message;
		}
	}
}
