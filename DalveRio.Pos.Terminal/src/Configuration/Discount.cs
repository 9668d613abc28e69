/*
 * Configures a discount and keeps RevenueGroupsAllowed in step with the four NotAllowed flags:
 * each setter stores its value, then adds its revenue group when the flag is false or removes it
 * when true. The list starts empty, so a group counts as allowed only after its flag has been set
 * to false at least once.
 */
using System.Collections.Generic;
namespace DalveRio.Pos.Terminal.Configuration
{
	public class Discount
	{
		public const int TotalNumberOfRevenueGroups = 4;

		private bool _isOtherNotAllowed;

		private bool _isSodaNotAllowed;

		private bool _isFoodNotAllowed;

		private bool _isBeverageNotAllowed;

		private readonly List<RevenueGroup> _applicableRevenueGroups = new List<RevenueGroup>(4);

		public int Id { get; set; }

		public string Name { get; set; }

		public string Abbreviation1 { get; set; }

		public string Abbreviation2 { get; set; }

		public int Amount { get; set; }

		/// <summary>
		/// Amount is read here in ten-thousandths: an Amount of 1500 gives 0.15.
		/// </summary>
		public double PercentAmount => (double)Amount / 10000.0;

		public bool IsExclusive { get; set; }

		public int MaxAmount { get; set; }

		/// <summary>
		/// Hands out the live list, not a copy; changes made through it bypass the flags, so the
		/// two can disagree.
		/// </summary>
		public IList<RevenueGroup> RevenueGroupsAllowed => _applicableRevenueGroups;

		public bool IsOtherNotAllowed
		{
			get
			{
				return _isOtherNotAllowed;
			}
			set
			{
				_isOtherNotAllowed = value;
				SetRevenueGroupList(RevenueGroup.Other, !value);
			}
		}

		public bool IsSodaNotAllowed
		{
			get
			{
				return _isSodaNotAllowed;
			}
			set
			{
				_isSodaNotAllowed = value;
				SetRevenueGroupList(RevenueGroup.SodaOrNonAlcholicBeverage, !value);
			}
		}

		public bool IsFoodNotAllowed
		{
			get
			{
				return _isFoodNotAllowed;
			}
			set
			{
				_isFoodNotAllowed = value;
				SetRevenueGroupList(RevenueGroup.Food, !value);
			}
		}

		public bool IsBeverageNotAllowed
		{
			get
			{
				return _isBeverageNotAllowed;
			}
			set
			{
				_isBeverageNotAllowed = value;
				SetRevenueGroupList(RevenueGroup.Beverage, !value);
			}
		}

		public bool IsPercentBased { get; set; }

		public int ProfitCenterGroupId { get; set; }

		public DiscountPromptType PromptType { get; set; }

		public bool IsPromptForAmount { get; set; }

		public int SecurityId { get; set; }

		public string Sku { get; set; }

		public bool ApplyToTotal { get; set; }

		public int TierId { get; set; }

		public int RuleId { get; set; }

		public bool IsNotTaxBasis { get; set; }

		public bool DoesNotAffectGrat { get; set; }

		public bool DoesNotAffectServiceChrg { get; set; }

		public bool IsTenderReducesDiscount { get; set; }

		/// <summary>
		/// Adding only when absent means repeated setter calls never list a group twice.
		/// </summary>
		private void SetRevenueGroupList(RevenueGroup group, bool doAdd)
		{
			if (doAdd && !_applicableRevenueGroups.Contains(group))
			{
				_applicableRevenueGroups.Add(group);
			}
			else if (!doAdd && _applicableRevenueGroups.Contains(group))
			{
				_applicableRevenueGroups.Remove(group);
			}
		}
	}
}
