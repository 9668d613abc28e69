/*
 * Holds a fiscal error as a short numeric code and a message, set through either constructor or
 * the properties.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
	public class SystemFiscalError
	{
		public SystemFiscalError() { }

		public SystemFiscalError(short code, string message)
		{
			Code = code;
			Message = message;
		}

		public short Code { get; set; }

		public string Message { get; set; }
	}
}
