/*
 * Holds a fiscal error whose code is text rather than a number, together with its message.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
	public class VendorFiscalError
	{
		public string Code { get; set; }
		public string Message { get; set; }

		public VendorFiscalError() { }
	}
}
