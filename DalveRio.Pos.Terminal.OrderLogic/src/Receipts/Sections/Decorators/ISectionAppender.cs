
namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections.Decorators
{
	/// <summary>
	/// Describes a decorator for generating the sections of a receipt.
	/// </summary>
	public interface ISectionAppender
	{
		/// <summary>
		/// Fills the given receipt with lines.
		/// </summary>
		/// <param name="receiptSection">The section to add the lines to</param>
		void Fill(IOrderReceiptSection receiptSection);
	}
}
