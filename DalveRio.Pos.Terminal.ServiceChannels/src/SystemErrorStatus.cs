/*
 * Error status fixed to the "SYS" category. With a number and message, the category is set through
 * the base class mapping.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels
{
	public class SystemErrorStatus : ErrorStatusDto
	{
		public SystemErrorStatus()
		{
			Category = "SYS";
		}

		public SystemErrorStatus( int errorNumber, string message ) : base( errorNumber, message, ErrorCategory.System )
		{
		}
	}
}
