/*
 * Holds the settings of one check type as plain properties. Its cook grouping, required by
 * ICookTypeGroupable, is simply TerminalGroupId, and Browsable(false) keeps both out of property
 * grids.
 */
using System.ComponentModel;
using DalveRio.Pos.Utilities;
namespace DalveRio.Pos.Terminal.Configuration
{
	public class CheckType : ICookTypeGroupable
	{
		public int DiscountId { get; set; }

		public int Id { get; set; }

		public int PriceLevelId { get; set; }

		public int RoundBasis { get; set; }

		public RoundingType RoundType { get; set; }

		public int SecurityId { get; set; }

		public byte TaxIncluded { get; set; }

		public byte TenderRestricted { get; set; }

		public bool IsTablePrompt { get; set; }

		public bool IsCoversPrompt { get; set; }

		public bool IsServerPrompt { get; set; }

		public bool IsRoomNumberPrompt { get; set; }

		public bool IsSalesTippable { get; set; }

		public string Name { get; set; }

		public string Abbreviation1 { get; set; }

		public string Abbreviation2 { get; set; }

		public int BackColor { get; set; }

		public int CoverCount { get; set; }

		public int ForeColor { get; set; }

		/// <summary>
		/// CookGroupingId has no storage of its own, so setting TerminalGroupId changes it as well.
		/// </summary>
		[Browsable(false)]
		public int CookGroupingId => TerminalGroupId;

		[Browsable(false)]
		public int TerminalGroupId { get; set; }

		public bool IsSchedulePrompt { get; set; }
	}
}
