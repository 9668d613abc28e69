/*
 * Works out VAT per order line, revenue category, gratuity and service charge, and rolls the
 * results up into the order's tax lines. It also sums the order amounts that count toward loyalty
 * earning and redemption, and decides which discounts an item may take. CalcVatData runs four
 * passes in a fixed order: items fill per-category buckets, categories fill per-tax buckets,
 * gratuities add to those tax buckets, and the tax buckets then write order.Taxes. Amounts move
 * between integer pennies and currency-unit doubles using _terminalAttributes.CurrencyDivisor. The
 * loyalty methods read revenues, taxes and gratuities already stored on the order, so they rely on
 * the order's totals having been computed first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;

using DalveRio.Pos.Utilities;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using Gratuity = DalveRio.Pos.Terminal.Transactions.Financial.Gratuity;

namespace DalveRio.Pos.Terminal.OrderLogic
{
	public partial class OrderCalculator
	{
		#region VAT CALC ===========================================================
		/// <summary>
		/// Each later pass reads dictionaries filled by the earlier ones, so the passes cannot be
		/// reordered. Tax is always backed out of a tax-inclusive amount by CalcVatTax. It is never
		/// added on top. Items and categories are taxed separately, so category tax comes from the
		/// summed amount, not from the item taxes added up. For example, with a rate of 0.20, Down
		/// rounding and a divisor of 100, two items at 1.12 each get 18 pennies of tax apiece (36
		/// in total), but their category total of 2.24 gets 37.
		/// </summary>
		void CalcVatData(Order order)
		{
			// When VAT is turned off, no item, revenue, gratuity or order tax data is cleared or
			// rebuilt.
			if (!_terminalAttributes.Settings.IsVatEnabled)
				return;

			// Maps each check type and revenue category pair to a tax id. A pair with no entry, or
			// with a tax id of zero or less, is taxed at a rate of 0 under tax id 0.
			List<CheckTypeVatRevenueCategory> checkTypeRevCatVats = _configurationProvider.GetCheckTypeVatRevenueCategories(_terminalAttributes).ToList();
			List<int> taxesInUse = new List<int>();
			Dictionary<int, VatRevCatTotalsBucket> revCatTotals = new Dictionary<int, VatRevCatTotalsBucket>();
			Dictionary<int, VatTaxTotalsBucket> taxTotals = new Dictionary<int, VatTaxTotalsBucket>();
			Dictionary<int, double> gratTaxes = new Dictionary<int, double>();
			Dictionary<int, double> svcchTaxes = new Dictionary<int, double>();

			int roundingAmt = 0;
			double appRate, taxableAmt, netTaxableAmt, taxAmt, discAmt;
			int tax, gratAmt;
			RoundingType roundingType = RoundingType.Down;
			int iCheckTypeId = order.CheckTypeId;
			// For refunds, item totals and discounts are negated, so every amount derived from
			// them comes out negative.
			int refMultiplier = order.IsRefund ? -1 : 1;
			int gratuitiesNotEligibleTotal, gratuitiesEligibleTotal, gratTotal;

			gratuitiesNotEligibleTotal = gratuitiesEligibleTotal = 0;
			// 1. LOOP ===================================================
			foreach (OrderItem item in order.Items)
			{
				if (item.IsVoid) continue;
				int itemTotalPennies = item.TotalPrice;
				// Void items and zero-priced items keep their old Taxes and add nothing to the
				// category buckets.
				if (itemTotalPennies == 0) continue;

				// Get rid of existing taxes, rebuild only when instructed
				item.Taxes.Clear();

				// The bucket accumulates signed pennies and discount in currency units across all
				// items of the same revenue category. Pass 2 reads it.
				VatRevCatTotalsBucket revCatTotalsBucket;
				
				if (!revCatTotals.TryGetValue(item.RevenueCategoryId, out revCatTotalsBucket))
				{
					revCatTotalsBucket = new VatRevCatTotalsBucket();
					revCatTotals.Add(item.RevenueCategoryId, revCatTotalsBucket);
				}
				revCatTotalsBucket.TotalRevenueCategoryAmount += itemTotalPennies * refMultiplier;
				// Example: 1250 pennies with a divisor of 100 gives 12.50, or -12.50 on a refund.
				taxableAmt = (double)itemTotalPennies / _terminalAttributes.CurrencyDivisor * refMultiplier;

				// The discount is a positive magnitude that is subtracted from the taxable amount.
				// It is stored negated as DiscountAmount on the tax record.
				discAmt = CalcVatDiscount(order, item);
				revCatTotalsBucket.TotalDiscount += discAmt;

				// Lookup config: revenue cat goes to what tax per check type
				CheckTypeVatRevenueCategory ctrc = checkTypeRevCatVats.FirstOrDefault(r => r.CheckTypeId == iCheckTypeId && r.RevenueCategoryId == item.RevenueCategoryId);
				// Lookup tax config for rate
				appRate = 0.00d;
				// When there is no tax, the rate is 0 and CalcVatTax returns 0, so a rounding type
				// left over from an earlier item has no effect.
				if (ctrc?.TaxId > 0)
				{
					int iTaxId = ctrc.TaxId;
					tax = iTaxId;
					Configuration.Tax cfgTax = _taxesCfg.First(t => t.Id == iTaxId);
					appRate = GetApplicableTaxRate(order, cfgTax);
					roundingType = cfgTax.RoundType;
				}
				else
					tax = 0;

				// Example: a taxable amount of 10.00 with a 2.00 discount leaves 8.00. On a
				// refund, -10.00 - (-2.00) = -8.00.
				netTaxableAmt = taxableAmt - discAmt;
				taxAmt = MoneyTools.PenniesToDouble(CalcVatTax(netTaxableAmt, appRate, roundingType), _terminalAttributes.CurrencyDivisor);

				// add tax info to line item
				item.Taxes.Add(new EntityTaxData()
				{
					TaxId = tax,
					TaxAmount = taxAmt,
					ReceivedAmount = taxableAmt,
					DiscountAmount = -discAmt
				});
			}

			// 2. LOOP ===================================================
			foreach (Revenue revenueCategory in order.Revenues)
			{
				VatRevCatTotalsBucket revCatTotalsBucket;
				// Revenues with no matching non-void item in pass 1, or whose items net to zero
				// pennies, are skipped and keep the Taxes they already hold.
				if (!revCatTotals.TryGetValue(revenueCategory.Id, out revCatTotalsBucket)) continue;
				if (revCatTotalsBucket.TotalRevenueCategoryAmount == 0) continue;

				// Get rid of existing taxes, rebuild only when instructed
				revenueCategory.Taxes.Clear();

				// Lookup config: revenue cat goes to what tax per check type
				CheckTypeVatRevenueCategory ctrc = checkTypeRevCatVats.FirstOrDefault(r => r.CheckTypeId == iCheckTypeId && r.RevenueCategoryId == revenueCategory.Id);
				// Lookup tax config for rate
				appRate = 0.00d;
				if (ctrc?.TaxId > 0)
				{
					Configuration.Tax cfgTax = _taxesCfg.First(t => t.Id == ctrc.TaxId);
					appRate = GetApplicableTaxRate(order, cfgTax);
					tax = cfgTax.Id;
					roundingType = cfgTax.RoundType;
				}
				else
					tax = 0;

				// Tax id 0 also gets a bucket. It collects untaxed categories, and pass 4 skips
				// it.
				VatTaxTotalsBucket taxTotalsBucket;
				if (!taxTotals.TryGetValue(tax, out taxTotalsBucket))
				{
					taxTotalsBucket = new VatTaxTotalsBucket();
					taxTotals.Add(tax, taxTotalsBucket);
				}

				// The category tax is computed again from the summed pennies and summed discount
				// rather than by adding the item taxes. This is why category and item totals can
				// differ by rounding.
				taxableAmt = (double)revCatTotalsBucket.TotalRevenueCategoryAmount / _terminalAttributes.CurrencyDivisor;
				netTaxableAmt = taxableAmt - revCatTotalsBucket.TotalDiscount;
				taxAmt = MoneyTools.PenniesToDouble(CalcVatTax(netTaxableAmt, appRate, roundingType), _terminalAttributes.CurrencyDivisor);
				revCatTotalsBucket.TotalTax = taxAmt;
				taxTotalsBucket.TotalTax += taxAmt;
				taxTotalsBucket.TotalSales += taxableAmt;
				taxTotalsBucket.TotalDiscount += revCatTotalsBucket.TotalDiscount;

				roundingAmt += MoneyTools.CalculateRoundAmount(revCatTotalsBucket.TotalRevenueCategoryAmount * _terminalAttributes.CurrencyDivisor, 1, RoundingType.MathRound);
				
				// add tax info to line item
				revenueCategory.Taxes.Add(new RevenueTaxData()
				{
					TaxId = tax,
					TaxAmount = taxAmt,
					RevenueAmount = taxableAmt,
					DiscountAmount = -revCatTotalsBucket.TotalDiscount
				});

				// taxesInUse keeps the order in which tax ids were first seen, and pass 4 adds
				// order tax lines in that order. Every id added here already has a taxTotals
				// bucket.
				if (!taxesInUse.Contains(tax))
					taxesInUse.Add(tax);
			}

			// 3. LOOP ===================================================
			gratTotal = 0;
			// Gratuities and service charges are handled together as one list, with gratuities
			// first.
			List<GratuityVatTax> gratuityCategories = _configurationProvider.GetCheckTypeVatGratuities(_terminalAttributes).ToList();
			List<Gratuity> orderGratuities = new List<Gratuity>();
			orderGratuities.AddRange(order.Gratuities);
			orderGratuities.AddRange(order.ServiceCharges);

			foreach (Gratuity gratuity in orderGratuities)
			{
				// The old taxes are cleared before the zero check, so a zero-amount gratuity ends
				// up with no tax records.
				gratuity.Taxes.Clear();

				// Two special ids take their amount from the order's open amounts instead of the
				// gratuity's own Amount.
				switch (gratuity.Id)
				{
					case CHECK_SUBTOT_TYPE_BREAKAGE:
						gratAmt = order.OpenGratuityAmount; break;
					case CHECK_SUBTOT_TYPE_TAX_GRAND:
						gratAmt = order.OpenServiceChargeAmount;break;
					default:
						gratAmt = gratuity.Amount; break;
				}
				if (gratAmt == 0) continue;

				// Gratuity tax is looked up by check type and gratuity id, in the same way as
				// revenue categories.
				GratuityVatTax gratVatTax = gratuityCategories.FirstOrDefault(g => g.CheckTypeId == iCheckTypeId && g.GratuityId == gratuity.Id);

				// Get tax charged applicable to grat type.
				appRate = 0.00d;
				Configuration.Tax cfgTax = null;

				if (gratVatTax != null && gratVatTax.TaxId > 0)
				{
					cfgTax = _taxesCfg.First(t => t.Id == gratVatTax.TaxId);
					appRate = GetApplicableTaxRate(order, cfgTax);
					tax = cfgTax.Id;
					roundingType = cfgTax.RoundType;
				}
				else
					tax = 0;
				

				// lookup grats VAT sales
				VatTaxTotalsBucket taxTotalsBucket;
				// Gratuities can add to the same tax bucket as revenue categories, so one order
				// tax line covers both.
				if (!taxTotals.TryGetValue(tax, out taxTotalsBucket))
				{
					taxTotalsBucket = new VatTaxTotalsBucket();
					taxTotals.Add(tax, taxTotalsBucket);
				}
				if (!svcchTaxes.ContainsKey(tax))
					svcchTaxes.Add(tax, 0);

				// Calculate
				taxableAmt = (double)gratAmt / _terminalAttributes.CurrencyDivisor;
				taxAmt = MoneyTools.PenniesToDouble(CalcVatTax(taxableAmt, appRate, roundingType), _terminalAttributes.CurrencyDivisor);

				// Dictionary.Add throws if two entries in the combined list share an Id.
				gratTaxes.Add(gratuity.Id, taxAmt);
				svcchTaxes[tax] += taxAmt;

				int gratTotalPennies = MoneyTools.CalculateRoundAmount(taxAmt * _terminalAttributes.CurrencyDivisor, 1, RoundingType.MathRound);
				gratTotal += gratTotalPennies;

				// track rounding amount
				if(gratuity.IsServiceCharge)
					gratuitiesEligibleTotal += (gratAmt - gratTotalPennies);
				else
					gratuitiesNotEligibleTotal += (gratAmt - gratTotalPennies);

				// track grossrev/grat
				taxTotalsBucket.TotalTax += taxAmt;
				// TotalGratuity holds the gratuity amount that includes tax. Pass 4 uses it to
				// keep a tax that has only gratuity sales.
				taxTotalsBucket.TotalGratuity += taxableAmt;

				// add tax info to gratuity
				gratuity.Taxes.Add(new EntityTaxData()
				{
					TaxId = tax,
					TaxAmount = taxAmt,
					ReceivedAmount = taxableAmt
				});

				if (!taxesInUse.Contains(tax))
					taxesInUse.Add(tax);
			}

			// 4. LOOP ===================================================
			int vatTaxTotal = 0;
			// The order's tax lines are rebuilt from scratch on every call.
			order.Taxes.Clear();

			foreach (int iTaxId in taxesInUse)
			{
				// Tax id 0 marks untaxed amounts and never becomes an order tax line.
				if(iTaxId <= 0) continue;
				
				// The indexer cannot throw here, because pass 2 and pass 3 only add an id to
				// taxesInUse after creating its bucket.
				VatTaxTotalsBucket taxTotalsBucket = taxTotals[iTaxId];
				// A tax with no sales and no gratuity, such as sales that net to zero, gets no
				// order line.
				if (taxTotalsBucket.TotalSales == 0 && taxTotalsBucket.TotalGratuity == 0) continue;

				Configuration.Tax cfgTax = _taxesCfg.First(t => t.Id == iTaxId);
				vatTaxTotal += MoneyTools.CalculateRoundAmount(taxTotalsBucket.TotalTax * _terminalAttributes.CurrencyDivisor,
					cfgTax.RoundBasis, cfgTax.RoundType);

				// The existing line for this tax is reused or a new one is added, and its four VAT
				// fields are then overwritten.
				Transactions.Financial.Tax tOrder = order.Taxes.FindElseAdd(cfgTax);
				tOrder.VatGrossRevenueAmount = taxTotalsBucket.TotalSales;
				tOrder.VatDiscountAmount = -taxTotalsBucket.TotalDiscount;
				tOrder.VatGratuityAmount = taxTotalsBucket.TotalGratuity; // this is INCLUDED grat and svc chrg
				tOrder.VatTaxAmount = taxTotalsBucket.TotalTax;
			}
		}
		/// <summary>
		/// Returns 0 unless the item carries at least one check-level or item-level discount entry.
		/// Otherwise it returns item.DiscountAmount in currency units, negated for refunds. For
		/// example, 200 pennies with a divisor of 100 gives 2.00.
		/// </summary>
		double CalcVatDiscount(Order order, OrderItem item)
		{
			if (item.CheckLevelDiscountAmounts.Count == 0 && item.ItemLevelDiscountAmounts.Count == 0)
				return 0;

			int refMultiplier = order.IsRefund ? -1 : 1;
			return ((double)item.DiscountAmount / _terminalAttributes.CurrencyDivisor) * refMultiplier;
		}

		/// <summary>
		/// The tax is backed out of an amount that includes it, and the result is returned in
		/// pennies. For example, 12.00 at a rate of 0.20 gives a pre-tax amount of 10.00 and a tax
		/// of 2.00, or 200 pennies with a divisor of 100, rounded to a basis of 1 using the tax's
		/// rounding type.
		/// </summary>
		int CalcVatTax(double taxableAmount, double taxRate, RoundingType roundingType)
		{
			double beforeTaxAmt = taxableAmount / (1.00d + taxRate);
			return MoneyTools.CalculateRoundAmount(((beforeTaxAmt * taxRate) * _terminalAttributes.CurrencyDivisor),
				1, roundingType);
		}

		bool GetMandarinVatModeEnabled(Order order)
		{
			return false;
		}
		#endregion	
		
		#region Loyalty ========================================================
		/// <summary>
		/// Each revenue, tax, gratuity, service charge and open amount is sorted into an eligible
		/// or non-eligible sum by its earn flag. The sums are in pennies. NonEligibleAmt is not the
		/// accumulated nonEligAmt: it is subtotal 1 minus the final eligible amount.
		/// </summary>
		public LoyaltyAccrual CalculateLoylatyEligibleEarn(Order order)
		{
			LoyaltyAccrual loyalty = new LoyaltyAccrual();
			int eligAmt = 0;	// regular
			int nonEligAmt = 0; // deferred
			int iAmt;

			// ADD EACH REVENUE
			foreach(Revenue rev in order.Revenues)
			{
				if (rev == null) continue;
				// The net revenue is the regular and tax-included revenue minus both kinds of
				// discount.
				iAmt = rev.RevenueAmountRegular + rev.RevenueAmountTaxIncluded - rev.DiscountAmountRegular - rev.DiscountAmountTaxIncluded;
				if(CFG_GetRevcatEarnPointsFlag(rev.Id))
					eligAmt += iAmt;
				else
					nonEligAmt += iAmt;
			}
			// ADD EACH TAX
			foreach(Transactions.Financial.Tax tax in order.Taxes)
			{
				if (tax == null) continue;
				if (CFG_GetTaxEarnPointsFlag(tax.Id))
					eligAmt += tax.TaxAmount + tax.TaxAmountTaxIncluded;
				else
					nonEligAmt += tax.TaxAmount + tax.TaxAmountTaxIncluded;
			}
			// ADD EACH GRATUITY
			foreach(Gratuity grat in order.Gratuities)
			{
				if (grat == null) continue;
				if (CFG_GetGratCatEarnPointsFlag(grat.Id))
					eligAmt += grat.Amount;
				else
					nonEligAmt += grat.Amount;
			}
			// ADD EACH SERVICE CHARGE
			foreach(Gratuity sc in order.ServiceCharges)
			{
				if (sc == null) continue;
				if (CFG_GetSvcChrgEarnPointsFlag(sc.Id))
					eligAmt += sc.Amount;
				else
					nonEligAmt += sc.Amount;
			}
			// ADD BREAKAGE
			if (order.OpenGratuityAmount != 0)
			{
				// Both open amounts are checked with the service-charge earn flag, using the
				// special ids as keys.
				if (CFG_GetSvcChrgEarnPointsFlag(CHECK_SUBTOT_TYPE_BREAKAGE))
					eligAmt += order.OpenGratuityAmount;
				else
					nonEligAmt += order.OpenGratuityAmount;
			}
			// ADD GRAND TAX TOTAL
			if (order.OpenServiceChargeAmount != 0)
			{
				if (CFG_GetSvcChrgEarnPointsFlag(CHECK_SUBTOT_TYPE_TAX_GRAND))
					eligAmt += order.OpenServiceChargeAmount;
				else
					nonEligAmt += order.OpenServiceChargeAmount;
			}

			// When this flag is set, the eligible amount is capped by what was paid with tenders
			// that earn points, so overpayment cannot earn points.
			if (CFG_GetKonamiFlag())
			{
				// Ignore any over-pay: VALUE = SUM(eligible Payments) - SUM(Changes) - SUM(AccruableAmounts)
				int iEligPayments = 0, totalPayments = 0;
				foreach (Payment payment in order.Payments)
				{
					if (payment == null) continue;
					if (CFG_GetTenderEarnPointsFlag(payment.TenderId))
						iEligPayments += payment.PaymentAmount;
					// Change and breakage amounts are only gathered when ReduceDefAccruals is set.
					// A payment's breakage counts only when its change amount is zero.
					if (!CFG_GetTermOptFlag(TerminalOptionValue.ReduceDefAccruals))
						continue; // loyalty MAR allows for Tier Point breakage deduction... get the amounts for later

					if (payment.ChangeAmount != 0)
						totalPayments += payment.ChangeAmount;
					else if (payment.BreakageAmount != 0)
						totalPayments += payment.BreakageAmount;
				}

				// if breakage is earned ensure it is not greater than the totla payment amount after change amount is removed.
				if (CFG_GetTermOptFlag(TerminalOptionValue.ReduceDefAccruals))
				{
					
					// For example, eligible payments of 5000 with 500 in change leave 4500. A
					// non-eligible amount of 1000 then leaves 3500, so an eligible amount of 4000
					// is capped at 3500.
					if (iEligPayments > totalPayments)
					{
						iEligPayments -= totalPayments;
					}
					
					// The non-eligible amount is subtracted only if the payments fully cover it.
					// Otherwise the payments stay as they are.
					if (iEligPayments >= nonEligAmt)
					{	
						iEligPayments -= nonEligAmt;
					}
				}
				if (eligAmt > iEligPayments)
					eligAmt = iEligPayments;
			}

			loyalty.EligibleAmt = (long)eligAmt;	// Pennies
			// eligAmt may be the capped value, so the remainder of subtotal 1 counts as
			// non-eligible.
			loyalty.NonEligibleAmt = GetSubtotAmount(order, 1) - eligAmt; // Pennies
			return loyalty;
		}

		/// <summary>
		/// Only amounts whose redeem flag is set are summed. Points already redeemed, taken from
		/// the POINT_REDEMPTIONS subtotal, are added back. Payments already made with casino
		/// loyalty tenders are then subtracted to give the balance left to redeem.
		/// </summary>
		public LoyaltyAccrual CalculateLoyaltyEligibleRedeem(Order order)
		{
			LoyaltyAccrual loyalty = new LoyaltyAccrual();
			long eligAmt = 0, iAmt;
			
			// ADD EACH REVENUE
			foreach (Revenue rev in order.Revenues)
			{
				if (rev == null) continue;
				iAmt = rev.RevenueAmountRegular + rev.RevenueAmountTaxIncluded - rev.DiscountAmountRegular - rev.DiscountAmountTaxIncluded;
				if (CFG_GetRevcatRedeemPointsFlag(rev.Id))
					eligAmt += iAmt;
			}
			// ADD EACH TAX
			foreach (Transactions.Financial.Tax tax in order.Taxes)
			{
				if (tax == null) continue;
				if (CFG_GetTaxRedeemPointsFlag(tax.Id))
					eligAmt += tax.TaxAmount + tax.TaxAmountTaxIncluded;
			}
			// ADD EACH GRATUITY
			foreach (Gratuity grat in order.Gratuities)
			{
				if (grat == null) continue;
				if (CFG_GetGratCatRedeemPointsFlag(grat.Id))
					eligAmt += grat.Amount;
			}
			// ADD EACH SERVICE CHARGE
			foreach (Gratuity sc in order.ServiceCharges)
			{
				if (sc == null) continue;
				if (CFG_GetSvcChrgRedeemPointsFlag(sc.Id))
					eligAmt += sc.Amount;
			}
			// ADD BREAKAGE
			if (order.OpenGratuityAmount != 0)
			{
				if (CFG_GetSvcChrgRedeemPointsFlag(CHECK_SUBTOT_TYPE_BREAKAGE))
					eligAmt += order.OpenGratuityAmount;
			}
			// ADD GRAND TAX TOTAL
			if (order.OpenServiceChargeAmount != 0)
			{
				if (CFG_GetSvcChrgRedeemPointsFlag(CHECK_SUBTOT_TYPE_TAX_GRAND))
					eligAmt += order.OpenServiceChargeAmount;
			}

			// Adding the redemption subtotal keeps amounts already paid with points inside the
			// eligible base.
			eligAmt += GetSubtotAmount(order, (int)SubtotalsList.POINT_REDEMPTIONS);

			loyalty.EligibleAmt = eligAmt;	// Pennies
			loyalty.NonEligibleAmt = GetSubtotAmount(order, 1) - eligAmt; // Pennies
						
			int appliedEligible = 0;
			foreach (Payment payment in order.Payments)
			{
				if (payment == null) continue;
				if (CheckHasCasinoLoyaltyPaymentAppiled(payment.TenderId))
					appliedEligible += payment.PaymentAmount;
			}
			// If the casino loyalty payments exceed the eligible amount, BalEligibleAmt is left as
			// the new LoyaltyAccrual holds it.
			if(eligAmt >= appliedEligible)
				loyalty.BalEligibleAmt = eligAmt - appliedEligible;
			
			return loyalty;
		}

		/// <summary>
		/// Each of the three categories gets four flags from its own getter, and
		/// DetermineEligibility combines them into a single eligibility value.
		/// </summary>
		public SCGratTaxEligibilityFlags GetEligibleFlags(Order order)
		{
			SCGratTaxEligibilityFlags ses = new SCGratTaxEligibilityFlags();

			// note: each item represents: revenue, gratuity, tips, fees & taxes: returns same flags for internal Tax backup
			Tuple<int, int, int, int> flags = GetServiceChargeFlags(order);
			ses.ServiceChargeEligibilty = DetermineEligibility(flags.Item1, flags.Item2, flags.Item3, flags.Item4);

			flags = GetGraturityFlags(order);
			ses.GratuityEligibilty = DetermineEligibility(flags.Item1, flags.Item2, flags.Item3, flags.Item4);

			flags = GetTaxFlags(order);
			ses.TaxEligibilty = DetermineEligibility(flags.Item1, flags.Item2, flags.Item3, flags.Item4);

			return ses;
		}
		#endregion

		#region Item Validation ================================================
		/// <summary>
		/// Throws ConfigurationNotFoundException when the item id is not configured, and
		/// InvalidCheckOrderOperation when the item is inactive. Callers therefore only ever
		/// receive an active item.
		/// </summary>
		Item GetItemById(int id)
		{
			Item item = _configurationProvider.GetItemById(_terminalAttributes, id);
			if(item == null)
				throw new ConfigurationNotFoundException(OrderCalculator.CHECK_SUBTOT_TYPE_PRIMARY_VAT, id, "Item");

			if(item.IsItemNotActive)
				throw new InvalidCheckOrderOperation(OrderErrorCodes.ItemIs86Eed, string.Format("{0} is 86ed.", item.ItemName));

			return item;
		}
		#endregion

		#region Discount =======================================================
		/// <summary>
		/// A discount with a rule takes its revenue groups from the rule. Otherwise it uses the
		/// groups listed on the discount itself.
		/// </summary>
		bool DiscountRevGroupAllowed(OrderItem orderItem, Configuration.Discount cfgDisc)
		{
			IList<RevenueGroup> groups = cfgDisc.RuleId > 0 ? CFG_GetDiscountRuleRevGroups(cfgDisc.RuleId) : cfgDisc.RevenueGroupsAllowed;
			// An empty list rejects the item, and a count of exactly four accepts it without
			// looking up the item's revenue category.
			switch (groups.Count)
			{
				case 0: return false;
				case 4: return true;
			}// else find revgroup

			// First throws if the item's revenue category is missing from configuration.
			RevenueCategory cfgRevCat = _configurationProvider.GetRevenueCategories(_terminalAttributes).First(r => r.Id == orderItem.RevenueCategoryId);
			return groups.Contains(cfgRevCat.RevenueGroup);
		}
		
		/// <summary>
		/// The checks run from cheapest to most specific and return at the first rejection. Orders
		/// that support multiple discounts skip the single-discount rules. Otherwise an item may
		/// hold at most one discount entry, and only a check-level discount can be placed over an
		/// existing one.
		/// </summary>
		public bool DiscountAllowedOnItem(Order order, OrderItem orderItem, Item cfgItem, Configuration.Discount cfgDisc, int checkTypeId)
		{
			if (orderItem.IsVoid || !cfgItem.IsDiscountabled || !DiscountRevGroupAllowed(orderItem, cfgDisc))
				return false;

			// check discount rules
			if (cfgDisc.RuleId > 0)
			{
				DiscountRuleFilter cfgRuleFilter = new DiscountRuleFilter(_terminalAttributes, _configurationProvider);
				if (cfgRuleFilter.DiscountAllowedOnItemWithEligibilityRules(cfgDisc.Id, orderItem, checkTypeId) < 0)
				{
					return false;
				}
			}

			// An item inside a package accepts only discounts that apply to the total.
			if (orderItem.IsInPackage && !cfgDisc.ApplyToTotal)
				return false;	// do not allow item specific discounts on packages

			if (order.IsMultiDiscountSupport)
				return true;

			// From here on the order allows only one discount per item, so the existing entries
			// decide the result.
			List<ItemDiscountData> discAmts = orderItem.GetAllDiscountAmounts();

			// 0,1 check for single discount existence/restriction
			if (discAmts.Count == 0)
				return true;
			// More than one existing entry already breaks the single-discount rule.
			if (discAmts.Count > 1)
				return false;

			// 2. item has check level discount, final discount is check level
			if (cfgDisc.ApplyToTotal && orderItem.ItemLevelDiscountAmounts.Count == 0 && orderItem.CheckLevelDiscountAmounts.Count > 0
				// 3. item has line item discount, final discount is line item level
				|| ((!cfgDisc.ApplyToTotal && orderItem.ItemLevelDiscountAmounts.Count > 0)))
			{
				return false;
			}
			// An item-level discount is refused whenever the item already carries any discount.
			if (!cfgDisc.ApplyToTotal)
				return false;

			//CASE: ApplyToTotal = "True" 
			if (cfgDisc.IsExclusive)
				return false;

			// A check-level discount is allowed over the existing one only when neither discount
			// is exclusive. First throws if the existing discount id is not configured.
			Configuration.Discount cfgItemDisc = _configurationProvider.GetDiscounts(_terminalAttributes).First(d => d.Id == discAmts[0].DiscountId);
			if (cfgItemDisc.IsExclusive)
				return false;

			return true;
		}
		/// <summary>
		/// Removes check-level discounts that no longer add any amount to the order. Discounts that
		/// are not configured, and item-level discounts, are always kept.
		/// </summary>
		public void VoidDanglingCheckDiscounts(Order order)
		{
			List<Configuration.Discount> allowedDiscounts = _configurationProvider.GetDiscounts(_terminalAttributes).ToList();
			List<Transactions.Financial.Discount> toBeRemoved = new List<Transactions.Financial.Discount>();
			foreach (Transactions.Financial.Discount orderDiscount in order.Discounts)
			{
				Configuration.Discount cfgDisc = allowedDiscounts.FirstOrDefault(d => d.Id == orderDiscount.Id);
				if (cfgDisc == null || !cfgDisc.ApplyToTotal) continue;
				if (TotalDiscAmt(order, orderDiscount.Id) == 0)
					toBeRemoved.Add(orderDiscount);
			}
			// The removal happens after the loop so that order.Discounts is not changed while it
			// is being enumerated.
			if (toBeRemoved.Count == 0) return;

			// resolve list
			foreach (Transactions.Financial.Discount offending in toBeRemoved)
				order.Discounts.Remove(offending);
		}
		/// <summary>
		/// Returns true at the first non-void item that has a discount entry, or that has a
		/// non-void modifier with a non-zero DiscountId.
		/// </summary>
		bool DiscountExists(OrderItemCollection items)
		{
			foreach (OrderItem orderItem in items)
			{
				if (orderItem.IsVoid)
					continue;
				if (orderItem.ItemLevelDiscountAmounts.Count > 0 || orderItem.CheckLevelDiscountAmounts.Count > 0)
					return true;
				// The modifiers of void items are never checked, because the void check above
				// skips the whole item.
				foreach (OrderItemModifier orderItemModifier in orderItem.Modifiers)
				{
					if (!orderItemModifier.IsVoid && orderItemModifier.DiscountId != 0)
						return true;
				}
			}
			return false;
		}
		#endregion
	}
}
