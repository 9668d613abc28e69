/*
 * Divides a check's financial totals among its payments and produces one Split per tender. Each
 * Split carries that tender's share of revenues, discounts, gratuities, service charges, taxes and
 * subtotal rounding, and, when requested, posting breakdowns by discount, employee tip gratuity
 * and tax kind. Calculate returns early for checks with no payments or one paying tender;
 * otherwise it allocates rounding, then taxes, then restricted tenders' shares, then the pooled
 * remainder, each by the tender's net payment proportion. Each proportional pass is followed by an
 * adjuster that moves single steps to close cent residues, and two balancing passes then trade
 * steps between categories until each split matches its net payment. Collections inside every
 * split are indexed in the same order as the check's own lists, which all the index-based loops
 * rely on.
 */
using System;
using System.Collections.Generic;
using DalveRio.Pos.Utilities;
using System.Linq;
using Mt = DalveRio.Pos.Utilities.MoneyTools;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
	/// <summary>
	/// Wraps one check so a caller can compute its split matrix once and read it back; the
	/// allocation logic itself lives in static methods that take the check explicitly.
	/// </summary>
	public class FinancialMatrix
	{
		private const string PennyAdjustExceptionMessage = "Penny here/there allocation threshold exceeded.";
		private const string ExceptionRestrictedMessage = "Check with only one restricted tender has unallocated restricted sales.  Potential problem with POS Terminal calculations.";
		/// <summary>
		/// Bounds the outer retry loops of both balancing methods; the test is strictly greater
		/// than, so a loop gets 26 passes (counter values 0 through 25) before the exception is
		/// thrown.
		/// </summary>
		private const int MaximumPennyAdjustAttempts = 25;

		/// <summary>
		/// The check whose payments are split; set once at construction and read by CalculateMatrix
		/// and EmployeeCount.
		/// </summary>
		private readonly Order _check;
		/// <summary>
		/// Stays null until CalculateMatrix runs, and is replaced wholesale on each later call.
		/// </summary>
		private Split[] _matrix;


		/// <summary>
		/// The constructor only stores the check; nothing is calculated until CalculateMatrix is
		/// called.
		/// </summary>
		public FinancialMatrix(Order check)
		{
			this._check = check;
		}

		/// <summary>
		/// Returns the cached array itself, so callers see null before the first CalculateMatrix
		/// and share the same Split objects afterward.
		/// </summary>
		public Split[] Matrix
		{
			get
			{
				return this._matrix;
			}
		}

		/// <summary>
		/// Mirrors the employee count Calculate passes to ProrateTeamMembers: the server count for
		/// team-served checks, otherwise one.
		/// </summary>
		public int EmployeeCount
		{
			get
			{
				if (_check.IsTeamServing)
				{
					return _check.Servers.Count;
				}
				else
				{
					return 1;
				}
			}
		}

		/// <summary>
		/// Recomputes from the current state of the check each time; pass false to skip the
		/// discount, employee tip gratuity and tax breakdown collections.
		/// </summary>
		public void CalculateMatrix(bool includePmsPostingBreakdowns = true)
		{
			this._matrix = Calculate(this._check, includePmsPostingBreakdowns: includePmsPostingBreakdowns).ToArray();
		}

		/// <summary>
		/// Returns one split per payment, in payment order, or an empty list when there are no
		/// payments. Throws InvalidCheckOrderOperation when the check's collections do not balance
		/// or a restricted tender cannot cover restricted items, InvalidOperationException when
		/// penny balancing runs out of attempts, and a plain Exception if a split still fails to
		/// match its net payment.
		/// </summary>
		public static List<Split> Calculate(Order check, bool includePmsPostingBreakdowns)
		{
			// An empty payment list short-circuits before validation, so a check with no payments
			// never throws here.
			if (check.Payments.Count == 0)
			{
				return new List<Split>(0);
			}

			// Validation runs before any allocation so that the proportional passes can assume
			// payments sum to revenues, taxes, gratuities, service charges and rounding.
			if (!check.ValidatePaymentsToFinancialCollections())
			{
				throw new InvalidCheckOrderOperation(
					"Check has invalid financial amounts; sum of payments collected does not balance to revenues, taxes, gratuities, services charges, and round.  Potential problem with POS Terminal calculations.");
			}

			// The count test uses the gross PaymentAmount, not the net after change, breakage and
			// tip, so a tender that is all tip still counts as non-zero here.
			if (check.Payments.Count == 1 || check.Payments.Count(p => p.PaymentAmount != 0) == 1)
			{
				// special case, one tender, or couple of tenders where only one has non-zero amount
				//    this is to prevent rounding errors in summarizing taxes to account for other tenders
				//    0 tender might be used as a Tip on a non-tip tender...
				return SplitFromCheckWithSinglePayment(check, includePmsPostingBreakdowns);
			}

			// Each split starts with zeroed copies of every check collection, built fresh per
			// payment so no two splits share a list; entry i in a split's list corresponds to
			// entry i in the check's list and in the initial lists below.
			var result = new List<Split>(check.Payments.Count);
			var paymentTotal = 0;
			var employeeCount = (check.IsTeamServing ? check.Servers.Count : 1);

			for (int i = 0; i < check.Payments.Count; i++)
			{
				var revenuesInitial = new RevenueSummaryCollection();
				var gratuitiesInitial = new GratuityServiceChargeCollection();
				var servicechargesInitial = new GratuityServiceChargeCollection();
				var taxesInitial = new TaxFinancialCollection();

				foreach (var revenue in check.Revenues) revenuesInitial.Add(new RevenueSummary(revenue));
				foreach (var gratuity in check.Gratuities) gratuitiesInitial.Add(new GratuityServiceCharge(FinancialTypes.Gratuity, gratuity.Id, gratuity.IsRestricted));
				foreach (var servicecharge in check.ServiceCharges) servicechargesInitial.Add(new GratuityServiceCharge(FinancialTypes.ServiceCharge, servicecharge.Id, servicecharge.IsRestricted));
				foreach (var tax in check.Taxes) taxesInitial.Add(new FinancialBase(FinancialTypes.Tax, tax.Id, 0));

				var xPayment = check.Payments[i];
				// Net amount this tender contributes to the check. Example: 5000 paid with 700
				// change, no breakage and a 300 tip gives 4000. paymentTotal sums these nets over
				// all payments, including no-op tenders.
				var xPaymentAmount = xPayment.PaymentAmount - xPayment.ChangeAmount - xPayment.BreakageAmount - xPayment.TipAmount;
				paymentTotal += xPaymentAmount;

				// IgnoreSplit marks no-op tenders; the rounding, tax, restricted and adjustment
				// loops skip such splits, so they keep zero amounts there.
				var split = new Split(xPayment, i)
				{
					Revenues = revenuesInitial,
					Gratuities = gratuitiesInitial,
					ServiceCharges = servicechargesInitial,
					Taxes = taxesInitial,
					PaymentLessOvertender = xPaymentAmount,
					IgnoreSplit = xPayment.IsNoOpTender
				};
				result.Add(split);
			}

			// A check with no items and no financial collections only needs team prorating; the
			// splits keep their net payments and zeroed collections.
			if (check.Items.Count == 0 && check.Revenues.Count == 0 && check.Taxes.Count == 0 && check.Gratuities.Count == 0 && check.ServiceCharges.Count == 0)
			{
				foreach (var res in result)
					res.ProrateTeamMembers(employeeCount);

				return result;
			}

			// total restricted and non-restricted sales
			int rSalesTotal = 0;
			int salesTotal = 0;
			var isSinglePayment = check.Payments.Count == 1;
			// Net revenue is gross less discount; gratuities and service charges below join the
			// same two pools by their own restricted flag. The two pools feed the rounding
			// division and the pool used to proportion non-restricted tenders.
			foreach (var r in check.Revenues)
			{
				if (r.IsRestricted)
				{
					rSalesTotal += r.TotalGrossRevenueAmount - r.TotalDiscountAmount;
				}
				else
				{
					salesTotal += r.TotalGrossRevenueAmount - r.TotalDiscountAmount;
				}
			}

			foreach (var servCharge in check.Gratuities)
			{
				if (servCharge.IsRestricted)
				{
					rSalesTotal += servCharge.Amount;
				}
				else
				{
					salesTotal += servCharge.Amount;
				}
			}

			foreach (var servCharge in check.ServiceCharges)
			{
				if (servCharge.IsRestricted)
				{
					rSalesTotal += servCharge.Amount;
				}
				else
				{
					salesTotal += servCharge.Amount;
				}
			}

			// True when any payment is a restricted tender; it turns on the restricted-tender
			// allocation and the rebuild of the initial totals.
			bool isRestricted = (check.Payments.FirstOrDefault(p => p.IsRestricted) != null);
			bool taxRemoved = false;

			// These hold full check totals; the ScaleTo and SubtractOff calls below work on them
			// in place, which is why they are rebuilt before the balancing passes when restricted
			// tenders or discounts are involved.
			var initialRevenues = CreateInitialRevenues(check);
			var initialDiscounts = check.GetAllDiscountsApplied();
			var initialGratuities = CreateInitialGratuities(check, false);
			var initialServiceCharges = CreateInitialGratuities(check, true);
			var initialTaxes = check.Taxes.Select(d => new FinancialBase(FinancialTypes.Tax, d.Id, d.TotalTaxAmount)).ToList();

			#region Single check values
			// When sales, rounding and taxes net to zero there is no proportion to apply, so every
			// amount goes to one split and the others keep their zeroed collections.
			if (salesTotal + rSalesTotal + check.SubtotalRoundAmount + check.Taxes.Sum(t => t.TotalTaxAmount) == 0 && check.Payments.Count > 1)
			{
				var xSplit = result[1]; // because first Split might be a 0 Tip Tender

				// Zero check amount - put everything on this split
				for (int i = 0; i < xSplit.Revenues.Count; i++)
					initialRevenues[i].ScaleTo(1, xSplit.Revenues[i]);

				for (int i = 0; i < xSplit.Gratuities.Count; i++)
					initialGratuities[i].ScaleTo(1, xSplit.Gratuities[i]);
				for (int i = 0; i < xSplit.ServiceCharges.Count; i++)
					initialServiceCharges[i].ScaleTo(1, xSplit.ServiceCharges[i]);

				// Spread taxes
				for (int i = 0; i < initialTaxes.Count; i++)
					xSplit.Taxes[i].Amount = initialTaxes[i].Amount;

				// Spread emp grats
				if (includePmsPostingBreakdowns)
				{
					// Only the employee ids are set here, and one collection instance is assigned
					// to every split.
					FinancialCollection<FinancialBase> xEmpTipGrats = new FinancialCollection<FinancialBase>();
					foreach (var empTipGrat in check.EmployeeTipGratuities)
					{
						xEmpTipGrats.Add(new FinancialBase(FinancialTypes.EmpTipGrat, empTipGrat.EmployeeId));
					}

					foreach (var xPayment in result)
					{
						xPayment.EmpTipGrats = xEmpTipGrats;
					}
				}

				// Spread round amount - only to this Split
				xSplit.RoundAmount = check.SubtotalRoundAmount;

				// Prorating across team members happens on every exit path, after all amounts are
				// final.
				foreach (var res in result)
					res.ProrateTeamMembers(employeeCount);

				return result;
			}
			#endregion
			#region Subtotal round distribution
			// Allocate subtotal rounding
			if (check.SubtotalRoundAmount != 0)
			{
				// Subtotal rounding is first divided between the non-restricted and restricted
				// pools by their shares, so later proportions see sales that include rounding.
				// Example: sales 600 and restricted sales 400 give fractions 0.6 and 0.4 of the
				// rounding amount.
				var total = (salesTotal + rSalesTotal);
				var roundSales = check.SubtotalRoundAmount.Scale(salesTotal / (double)total);
				var roundRSales = check.SubtotalRoundAmount.Scale(rSalesTotal / (double)total);
				// Whatever the two scaled parts leave unassigned is dealt out one step at a time,
				// starting with the non-restricted pool and alternating. Example: a residual of
				// three steps gives two to sales and one to restricted sales.
				var roundResidual = check.SubtotalRoundAmount - (roundSales + roundRSales);

				if (roundResidual != 0)
				{
					var rSign = roundResidual.AdjustmentSign();

					// add the residual pennies to sales and restricted sales in turn
					while (roundResidual != 0)
					{
						roundSales += rSign;
						roundResidual -= rSign;
						if (roundResidual == 0) break;
						roundRSales += rSign;
						roundResidual -= rSign;
					}
				}

				salesTotal += roundSales;
				rSalesTotal += roundRSales;

				// Separately, each non-ignored split gets rounding in proportion to its net.
				// Example: nets 3000 and 1000 out of 4000 give multipliers 0.75 and 0.25 of the
				// rounding amount.
				foreach (var xPayment in result)
				{
					if(!xPayment.IgnoreSplit)
					{
						var multiplier = isSinglePayment ? 1 : (xPayment.PaymentLessOvertender / (double)paymentTotal);
						xPayment.RoundAmount = check.SubtotalRoundAmount.Scale(multiplier);
					}
				}

				// too many roundings... fix
				var fixRoundValue = result.Sum(p => p.RoundAmount) - check.SubtotalRoundAmount;

				// A positive fixRoundValue means the splits hold too much rounding. Each pass
				// takes one step from every non-ignored split with a non-zero net, in list order,
				// and passes repeat until the sum matches the check's rounding.
				if (fixRoundValue != 0)
				{
					var fixRoundSign = fixRoundValue.AdjustmentSign();
					do
					{
						for (int i = 0; fixRoundValue != 0 && i < result.Count; i++)
						{
							if ((result[i].PaymentLessOvertender != 0) && !result[i].IgnoreSplit)
							{
								// Subtracting the step lowers the split's rounding when
								// fixRoundValue is positive and raises it when negative, so each
								// step moves the residue toward zero.
								result[i].RoundAmount -= fixRoundSign;
								fixRoundValue -= fixRoundSign;
							}
						}
					} while (fixRoundValue != 0);
				}
			}
			#endregion
			#region Tax allocation
			if (check.Taxes.Count != 0)
			{
				// Tenders flagged IsSplitTaxRemoved are kept out of the first tax pass, which
				// divides each tax among the other tenders by their share of those tenders' nets.
				var taxCalculationResult = result.Where(p => !p.Tender.IsSplitTaxRemoved).ToList();
				var taxRemoveResult = result.Where(p => p.Tender.IsSplitTaxRemoved).ToList();

				if (taxCalculationResult.Count != 0)
				{
					var adjustedPaymentTotal = taxCalculationResult.Sum(p => p.PaymentLessOvertender);
					AllocateTaxes(isSinglePayment, adjustedPaymentTotal, initialTaxes, taxCalculationResult);
				}

				if (taxRemoveResult.Count != 0)
				{
					var initialPassOccured = false;
					if (taxCalculationResult.Count != 0)
					{
						// if any Splits had too much tax applied, reapply everything.
						if (taxCalculationResult.Any(split => (Math.Abs(split.PaymentLessOvertender) <= Math.Abs(split.Taxes.Sum(t => t.Amount)))))
						{
							initialPassOccured = true;
						}

						if (initialPassOccured)
						{
							var adjustedPaymentTotal = result.Sum(p => p.PaymentLessOvertender);
							AllocateTaxes(isSinglePayment, adjustedPaymentTotal, initialTaxes, result);
						}
					}

					if (initialPassOccured)
					{
						taxRemoved = true;
					}

					if (!initialPassOccured && taxRemoveResult.Count != 0)
					{
						// Otherwise the tax-removed tenders take only what the taxed tenders did
						// not absorb. When every tender is tax-removed, the taxed sum is zero and
						// they take all taxes; when the taxed tenders already carry the full
						// amount, the tax-removed splits keep zero.
						if (initialTaxes.Sum(t => t.Amount) != taxCalculationResult.Sum(p => p.Taxes.Sum(t => t.Amount)))
						{
							// Problem: if there's descrepancies between Spliting algorithms for tax
							// fix by simply subtracting out the taxes charged to the tenders allow for taxes
							for (int i = 0; i < initialTaxes.Count; i++)
							{
								// This reduces initialTaxes in place to the remainder; the list is
								// not used for allocation after this step.
								initialTaxes[i].Amount -= taxCalculationResult.Sum(p => p.Taxes[i].Amount);
							}

							var adjustedPaymentTotal = taxRemoveResult.Sum(p => p.PaymentLessOvertender);
							AllocateTaxes(isSinglePayment, adjustedPaymentTotal, initialTaxes, taxRemoveResult);
						}
					}
				}
			}
			#endregion
			#region Restricted Split Tipping
			// Each restricted tender's net, less its taxes, is spent on non-restricted revenues,
			// gratuities and service charges, while its restricted entries stay zero. What those
			// tenders take is then removed from the initial totals and from salesTotal, so the
			// next region pools only the rest.
			if (isRestricted)
			{
				// Snapshot taken before salesTotal is reduced below, so every restricted split is
				// scaled against the same total. Example: 8000 of non-restricted sales and a
				// restricted split with net 2150 and 150 of taxes give a scalar of 0.25.
				var restrictedSalesTotal = salesTotal;

				if (restrictedSalesTotal != 0)
				{
					var restrictedSplits = result.Where(p => p.IsRestricted).ToList();
					foreach (var xPayment in restrictedSplits)
					{
						if(!xPayment.IgnoreSplit)
						{
							// Taxes already assigned come out first, so only the non-tax part of
							// the payment buys sales.
							var adjustedPaymentTotal = xPayment.PaymentLessOvertender - xPayment.Taxes.Sum(t => t.Amount);
							var scalar = (isSinglePayment ? 1 : adjustedPaymentTotal / (double)restrictedSalesTotal);

							for (int i = 0; i < xPayment.Revenues.Count; i++)
							{
								if (!xPayment.Revenues[i].IsRestricted)
									initialRevenues[i].ScaleTo(scalar, xPayment.Revenues[i]);
							}

							for (int i = 0; i < xPayment.Gratuities.Count; i++)
							{
								if (!xPayment.Gratuities[i].IsRestricted)
									initialGratuities[i].ScaleTo(scalar, xPayment.Gratuities[i]);
							}

							for (int i = 0; i < xPayment.ServiceCharges.Count; i++)
							{
								if (!xPayment.ServiceCharges[i].IsRestricted)
									initialServiceCharges[i].ScaleTo(scalar, xPayment.ServiceCharges[i]);
							}
						}
					}

					// These adjusters run over the restricted splits only, against the initial
					// totals before SubtractOff reduces them.
					AdjustServiceChargeSplits(initialServiceCharges, restrictedSplits);
					AdjustGratuitySplits(initialGratuities, restrictedSplits);

					// subtract these away from salesTotal
					foreach (var xPayment in restrictedSplits)
					{
						for (int i = 0; i < xPayment.Revenues.Count; i++)
						{
							initialRevenues[i].SubtractOff(xPayment.Revenues[i]);
							// The split's discount is taken back out so salesTotal drops by the
							// net revenue this split took, matching how salesTotal was built.
							salesTotal -= (xPayment.Revenues[i].Sales - xPayment.Revenues[i].Discount);
						}

						for (int i = 0; i < xPayment.Gratuities.Count; i++)
						{
							initialGratuities[i].SubtractOff(xPayment.Gratuities[i]);
							salesTotal -= xPayment.Gratuities[i].Amount;
						}

						for (int i = 0; i < xPayment.ServiceCharges.Count; i++)
						{
							initialServiceCharges[i].SubtractOff(xPayment.ServiceCharges[i]);
							salesTotal -= xPayment.ServiceCharges[i].Amount;
						}
					}
				}
			}
			#endregion
			#region Restricted Vs. Non-Restricted
			// roll up all the sales dollars into a single pool
			var pool = salesTotal + rSalesTotal;
			// Pool is the sales still unallocated after restricted tenders; with a restricted
			// single payment any leftover cannot be placed, so the check is rejected.
			if (isRestricted && isSinglePayment && pool != 0)
			{
				throw new InvalidCheckOrderOperation(ExceptionRestrictedMessage);
			}

			if (pool != 0)
			{
				// Each non-restricted tender takes its net less its taxes as a share of the pool.
				// Example: pool 10000, net 4300 and taxes 300 give 0.4 of every revenue, gratuity
				// and service charge.
				var nonRestrictedSales = result.Where(p => !p.IsRestricted).ToList();
				foreach (var xPayment in nonRestrictedSales) // distribution
				{
					var adjustedPaymentTotal = xPayment.PaymentLessOvertender - xPayment.Taxes.Sum(t => t.Amount);
					var Proportion = (isSinglePayment ? 1 : adjustedPaymentTotal / (double)pool); //adjusting for account balance credits/debits associated with checks

					// allocate revenue, discount, GS and Gratuity into splits based on percentages
					for (int i = 0; i < xPayment.Revenues.Count; i++)
						initialRevenues[i].ScaleTo(Proportion, xPayment.Revenues[i]);

					for (int i = 0; i < xPayment.Gratuities.Count; i++)
						initialGratuities[i].ScaleTo(Proportion, xPayment.Gratuities[i]);

					for (int i = 0; i < xPayment.ServiceCharges.Count; i++)
						initialServiceCharges[i].ScaleTo(Proportion, xPayment.ServiceCharges[i]);
				}

				// fix penny differences
				AdjustServiceChargeSplits(initialServiceCharges, nonRestrictedSales);
				AdjustGratuitySplits(initialGratuities, nonRestrictedSales);
			}
			// Discounts are not rebuilt. With the rebuilt lists, the balancing passes compare
			// split sums against full check totals rather than the remainders left by restricted
			// allocation.
			if (isRestricted || initialDiscounts.Count != 0)
			{
				// back up the values since they were modified by reference, copy them
				initialRevenues = CreateInitialRevenues(check);
				initialGratuities = CreateInitialGratuities(check, isServiceCharge: false);
				initialServiceCharges = CreateInitialGratuities(check, isServiceCharge: true);
			}
			#endregion
			// Scaling and percentages can leave splits off by a penny;
			// the next two methods find somewhere to apply those pennies.
			ProcessPaymentSumBalancing(result, initialRevenues, initialDiscounts, initialGratuities, initialServiceCharges);
			// Order matters: each split's total is first matched to its net, then the second pass
			// restores check-level totals, mostly by trades that leave a split's total unchanged.
			ProcessCollectionBalancing(result, initialRevenues, initialDiscounts, initialGratuities, initialServiceCharges);

			foreach (var split in result)
			{
				// A final check over every split, ignored ones included: any split whose
				// collections still differ from its net raises a generic Exception.
				if (split.PaymentLessOvertender != split.PaymentCollectionsSum) throw new Exception("I NEED A VACATION IF THIS IS HAPPENING AGAIN!");
			}

			if (includePmsPostingBreakdowns)
			{
				#region create initial PMS Financial Containers
				// Check-level totals for each breakdown; gratuity and service-charge taxes are
				// summed from their tax lines and converted with Mt.ToPennies using the check's
				// currency divisor, then cast to int.
				var xAllRevenueTaxesRegular = new List<FinancialBase>();
				var xAllRevenueTaxesTIPayment = new List<FinancialBase>();
				var xAllGratuityTaxes = new List<FinancialBase>();
				var xAllServiceChargeTaxes = new List<FinancialBase>();

				foreach (var reg in check.Revenues)
				{
					xAllRevenueTaxesRegular.Add(new FinancialBase(FinancialTypes.RevenueTax, reg.Id, reg.RevenueTaxAmountRegular));
					xAllRevenueTaxesTIPayment.Add(new FinancialBase(FinancialTypes.RevenueTaxTI, reg.Id, reg.RevenueTaxAmountTaxIncluded));
				}

				foreach (var grat in check.Gratuities)
				{
					xAllGratuityTaxes.Add(new FinancialBase(FinancialTypes.GratuityTax, grat.Id, (int)Mt.ToPennies(grat.Taxes.Sum(t => t.TaxAmount), check.CurrencyDivisor)));
				}

				foreach (var serv in check.ServiceCharges)
				{
					xAllServiceChargeTaxes.Add(new FinancialBase(FinancialTypes.ServiceChargeTax, serv.Id, (int)Mt.ToPennies(serv.Taxes.Sum(t => t.TaxAmount), check.CurrencyDivisor)));
				}
				#endregion

				#region primary allocation on all splits
				// Every split gets new zeroed breakdown collections in check order, replacing
				// anything set earlier.
				foreach (var xPayment in result)
				{
					var xAllDiscountRecords = new FinancialCollection<FinancialBase>();
					var xAllEmpTipGrats = new FinancialCollection<FinancialBase>();
					var xAllRevTaxesReg = new FinancialCollection<FinancialBase>();
					var xAllRevTaxesTiPayment = new FinancialCollection<FinancialBase>();
					var xAllGrattaxes = new FinancialCollection<FinancialBase>();
					var xAllServicetaxes = new FinancialCollection<FinancialBase>();

					foreach (var init in initialDiscounts)
					{
						xAllDiscountRecords.Add(new FinancialBase(FinancialTypes.Discount, init.Id));
					}

					foreach (var empTipGrat in check.EmployeeTipGratuities)
					{
						xAllEmpTipGrats.Add(new FinancialBase(FinancialTypes.EmpTipGrat, empTipGrat.EmployeeId));
					}

					foreach (var revs in check.Revenues)
					{
						xAllRevTaxesReg.Add(new FinancialBase(FinancialTypes.RevenueTax, revs.Id));
						xAllRevTaxesTiPayment.Add(new FinancialBase(FinancialTypes.RevenueTaxTI, revs.Id));
					}

					foreach (var grat in check.Gratuities)
					{
						xAllGrattaxes.Add(new FinancialBase(FinancialTypes.GratuityTax, grat.Id));
					}

					foreach (var serv in check.ServiceCharges)
					{
						xAllServicetaxes.Add(new FinancialBase(FinancialTypes.ServiceChargeTax, serv.Id));
					}

					// assign financial collections
					xPayment.Discounts = xAllDiscountRecords;
					xPayment.EmpTipGrats = xAllEmpTipGrats;
					xPayment.RevenueTaxes = xAllRevTaxesReg;
					xPayment.RevenueTaxesTI = xAllRevTaxesTiPayment;
					xPayment.GratuityTaxes = xAllGrattaxes;
					xPayment.ServiceChargeTaxes = xAllServicetaxes;

				}
				#endregion
				#region allocate discounts
				if (initialDiscounts.Count != 0)
				{
					// Each split's discount share is its revenue discounts over the total of all
					// applied discounts. Example: 250 of 1000 gives 0.25 of each discount. A split
					// whose share is zero is skipped and keeps zeros, and AdjustDiscountSplits
					// then closes the residues.
					var initialDiscountSum = initialDiscounts.Sum(d => d.Amount);
					foreach (var xPayment in result)
					{
						var tenderDiscount = xPayment.Revenues.Sum(r => r.Discount);
						var discountScale = (isSinglePayment ? 1 : (tenderDiscount / (double)initialDiscountSum));
						if (discountScale != 0)
						{
							for (int i = 0; i < initialDiscounts.Count; i++)
							{
								xPayment.Discounts[i].Amount = initialDiscounts[i].Amount.Scale(discountScale);
							}
						}
					}

					// post normalize
					AdjustDiscountSplits(initialDiscounts, result);
				}
				#endregion
				#region allocate emptips
				if (check.EmployeeTipGratuities.Count != 0)
				{
					// Employee tip gratuities follow the same net share used for rounding,
					// measured against paymentTotal over all payments.
					var initialEmpTipGrat = check.EmployeeTipGratuities.Select(e => new FinancialBase(FinancialTypes.EmpTipGrat, e.EmployeeId, e.Total)).ToList();
					foreach (var xPayment in result)
					{
						var empTipGratScale = (isSinglePayment ? 1 : (xPayment.PaymentLessOvertender / (double)paymentTotal));

						for (int i = 0; i < initialEmpTipGrat.Count; i++)
						{
							initialEmpTipGrat[i].ScaleTo(empTipGratScale, xPayment.EmpTipGrats[i]);
						}
					}

					// post normalize
					AdjustEmpTipGratsSplits(initialEmpTipGrat, result);
				}
				#endregion

				// These four share one pattern; taxRemoved decides whether tax-removed tenders
				// receive a share of the revenue, tax-included, gratuity and service-charge tax
				// breakdowns.
				AllocateRevenueTaxes(isSinglePayment, taxRemoved, xAllRevenueTaxesRegular, result);
				AllocateRevenueTITaxes(isSinglePayment, taxRemoved, xAllRevenueTaxesTIPayment, result);
				AllocateGratuityTaxes(isSinglePayment, taxRemoved, xAllGratuityTaxes, result);
				AllocateServiceChargeTaxes(isSinglePayment, taxRemoved, xAllServiceChargeTaxes, result);
			}

			foreach (var res in result)
				res.ProrateTeamMembers(employeeCount);

			return result;
		}

		/// <summary>
		/// Closes the gap between each service charge's total and its sum across splits in one
		/// pass: each non-ignored split already holding a non-zero amount gets one step, in order,
		/// until the gap is zero. Splits at zero never receive a step, and a gap larger than the
		/// number of eligible splits stays partly open. Example: 1000 shared as 333, 333 and 333
		/// leaves 1, and the first split becomes 334.
		/// </summary>
		private static void AdjustServiceChargeSplits(List<GratuityServiceCharge> initialValues, List<Split> splits)
		{
			for (int i = 0; i < initialValues.Count; i++)
			{
				var difference = initialValues[i].Amount - splits.Sum(p => p.ServiceCharges[i].Amount);
				if (difference != 0)
				{
					var adjust = difference.AdjustmentSign();
					for (int j = 0; difference != 0 && j < splits.Count; j++)
					{
						if ((splits[j].ServiceCharges[i].Amount != 0) && !splits[j].IgnoreSplit)
						{
							splits[j].ServiceCharges[i].Amount += adjust;
							difference -= adjust;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same single pass as AdjustServiceChargeSplits, applied to gratuities.
		/// </summary>
		private static void AdjustGratuitySplits(List<GratuityServiceCharge> initialValues, List<Split> splits)
		{
			for (int i = 0; i < initialValues.Count; i++)
			{
				var difference = initialValues[i].Amount - splits.Sum(p => p.Gratuities[i].Amount);
				if (difference != 0)
				{
					var adjust = difference.AdjustmentSign();
					for (int j = 0; difference != 0 && j < splits.Count; j++)
					{
						if ((splits[j].Gratuities[i].Amount != 0) && !splits[j].IgnoreSplit)
						{
							splits[j].Gratuities[i].Amount += adjust;
							difference -= adjust;
						}
					}
				}
			}
		}

		/// <summary>
		/// Used when one payment has a non-zero amount. That payment's split receives every check
		/// total, all of the rounding and its full net, so no proportional scaling occurs; the
		/// other payments get splits with zeroed collections of every kind.
		/// </summary>
		private static List<Split> SplitFromCheckWithSinglePayment(Order check, bool includePmsPostingBreakdowns)
		{
			var result = new List<Split>(check.Payments.Count);
			Split split = null;
			Payment payment = null;

			if (check.Payments.Count == 1)
			{
				payment = check.Payments[0];
				split = new Split(payment, 0)
				{
					Revenues = new RevenueSummaryCollection(),
					Gratuities = new GratuityServiceChargeCollection(),
					ServiceCharges = new GratuityServiceChargeCollection(),
					Taxes = new TaxFinancialCollection(),
					RoundAmount = check.SubtotalRoundAmount,
					PaymentLessOvertender = (payment.PaymentAmount - payment.ChangeAmount - payment.BreakageAmount - payment.TipAmount)
				};

				result.Add(split);
			}
			else
			{
				for (int i = 0; i < check.Payments.Count; i++)
				{
					var p = check.Payments[i];
					// Zero-amount tenders get complete zeroed collections, breakdowns included,
					// and are prorated here because only the paying split is prorated at the end.
					if (p.PaymentAmount == 0)
					{
						var splt = new Split(p, i)
						{
							Revenues = new RevenueSummaryCollection(),
							ServiceChargeTaxes = new FinancialCollection<FinancialBase>(),
							Gratuities = new GratuityServiceChargeCollection(),
							ServiceCharges = new GratuityServiceChargeCollection(),
							Taxes = new TaxFinancialCollection(),
							Discounts = new FinancialCollection<FinancialBase>(),
							EmpTipGrats = new FinancialCollection<FinancialBase>(),
							RevenueTaxes = new FinancialCollection<FinancialBase>(),
							RevenueTaxesTI = new FinancialCollection<FinancialBase>(),
							GratuityTaxes = new FinancialCollection<FinancialBase>(),
							PaymentLessOvertender = (p.PaymentAmount - p.ChangeAmount - p.BreakageAmount - p.TipAmount),
							IgnoreSplit = p.IsNoOpTender
						};

						result.Add(splt);

						foreach (var rev in check.Revenues)
						{
							// The revenue copies carry only the id, so their amounts stay at their
							// defaults.
							splt.Revenues.Add(new RevenueSummary(new Revenue()
							{
								Id = rev.Id
							}));
						}

						foreach (var grat in check.Gratuities)
							splt.Gratuities.Add(new GratuityServiceCharge(FinancialTypes.Gratuity, grat.Id, grat.IsRestricted));
						foreach (var servcharge in check.ServiceCharges)
							splt.ServiceCharges.Add(new GratuityServiceCharge(FinancialTypes.ServiceCharge, servcharge.Id, servcharge.IsRestricted));
						foreach (var tax in check.Taxes)
							splt.Taxes.Add(new FinancialBase(FinancialTypes.Tax, tax.Id, 0));
						foreach (var discount in check.Discounts)
							splt.Discounts.Add(new FinancialBase(FinancialTypes.Discount, discount.Id));

						splt.ProrateTeamMembers(check.IsTeamServing ? check.Servers.Count : 1);
					}
					else
					{
						// The paying tender is remembered so its restricted flag can be checked
						// against restricted items below.
						payment = p;
						split = new Split(p, i)
						{
							Revenues = new RevenueSummaryCollection(),
							Gratuities = new GratuityServiceChargeCollection(),
							ServiceCharges = new GratuityServiceChargeCollection(),
							Taxes = new TaxFinancialCollection(),
							RoundAmount = check.SubtotalRoundAmount,
							PaymentLessOvertender = (p.PaymentAmount - p.ChangeAmount - p.BreakageAmount - p.TipAmount)
						};

						result.Add(split);
					}
				}
			}

			if (split == null)
				return result;

			var initialRevenues = CreateInitialRevenues(check);
			var initialGratuities = CreateInitialGratuities(check, isServiceCharge: false);
			var initialServiceCharges = CreateInitialGratuities(check, isServiceCharge: true);
			var initialTaxes = check.Taxes.Select(d => new FinancialBase(FinancialTypes.Tax, d.Id, d.TotalTaxAmount)).ToList();

			// A restricted tender cannot pay for restricted items, so any restricted revenue,
			// gratuity or service charge with a non-zero amount means the single paying tender
			// cannot cover the check.
			foreach (var r in initialRevenues)
			{
				if (payment.IsRestricted && r.IsRestricted && (r.Sales != 0 || r.Discount != 0))
				{
					throw new InvalidCheckOrderOperation(ExceptionRestrictedMessage);
				}
				split.Revenues.Add(r);
			}

			foreach (var g in initialGratuities)
			{
				if (payment.IsRestricted && g.IsRestricted && g.Amount != 0)
				{
					throw new InvalidCheckOrderOperation(ExceptionRestrictedMessage);
				}
				split.Gratuities.Add(g);
			}
			foreach (var sc in initialServiceCharges)
			{
				if (payment.IsRestricted && sc.IsRestricted && sc.Amount != 0)
				{
					throw new InvalidCheckOrderOperation(ExceptionRestrictedMessage);
				}
				split.ServiceCharges.Add(sc);
			}

			// Taxes go across whole, whether or not the tender is tax-removed, since no other
			// tender can carry them.
			foreach (var t in initialTaxes)
				split.Taxes.Add(t);

			// Breakdowns here are full check totals rather than scaled shares.
			if (includePmsPostingBreakdowns)
			{
				split.Discounts = new FinancialCollection<FinancialBase>();
				split.EmpTipGrats = new FinancialCollection<FinancialBase>();
				split.RevenueTaxes = new FinancialCollection<FinancialBase>();
				split.RevenueTaxesTI = new FinancialCollection<FinancialBase>();
				split.GratuityTaxes = new FinancialCollection<FinancialBase>();
				split.ServiceChargeTaxes = new FinancialCollection<FinancialBase>();

				if (check.EmployeeTipGratuities.Count != 0)
				{
					var xEmpTipGrats = check.EmployeeTipGratuities.Select(e => new FinancialBase(FinancialTypes.EmpTipGrat, e.EmployeeId, e.Total)).ToList();

					foreach (var xPayment in xEmpTipGrats)
					{
						split.EmpTipGrats.Add(xPayment);
					}
				}

				// Discount records are added only when some revenue carries a discount; otherwise
				// Discounts stays empty.
				if (split.Revenues.Any(r => r.Discount != 0))
				{
					var xDiscounts = check.GetAllDiscountsApplied();
					foreach (var xDiscount in xDiscounts)
					{
						split.Discounts.Add(xDiscount);
					}
				}

				foreach (var reg in check.Revenues)
				{
					split.RevenueTaxes.Add(new FinancialBase(FinancialTypes.RevenueTax, reg.Id, reg.RevenueTaxAmountRegular));
					split.RevenueTaxesTI.Add(new FinancialBase(FinancialTypes.RevenueTaxTI, reg.Id, reg.RevenueTaxAmountTaxIncluded));
				}

				foreach (var grat in check.Gratuities)
				{
					split.GratuityTaxes.Add(new FinancialBase(FinancialTypes.GratuityTax, grat.Id, (int)Mt.ToPennies(grat.Taxes.Sum(t => t.TaxAmount), check.CurrencyDivisor)));
				}

				foreach (var serv in check.ServiceCharges)
				{
					split.ServiceChargeTaxes.Add(new FinancialBase(FinancialTypes.ServiceChargeTax, serv.Id, (int)Mt.ToPennies(serv.Taxes.Sum(t => t.TaxAmount), check.CurrencyDivisor)));
				}
			}

			split.ProrateTeamMembers(check.IsTeamServing ? check.Servers.Count : 1);
			return result;
		}

		/// <summary>
		/// Builds new summary objects on every call, so calling it again yields totals untouched by
		/// earlier scaling.
		/// </summary>
		private static List<RevenueSummary> CreateInitialRevenues(Order check)
		{
			return check.Revenues.Select(r => new RevenueSummary(r)
			{
				Sales = r.TotalGrossRevenueAmount,
				Discount = r.TotalDiscountAmount,
				Sales_NotTaxIncluded = r.RevenueAmountRegular,
				Sales_TaxIncluded = r.RevenueAmountTaxIncluded,
				Discount_NotTaxIncluded = r.DiscountAmountRegular,
				Discount_TaxIncluded = r.DiscountAmountTaxIncluded
			}).ToList();
		}

		/// <summary>
		/// The flag picks both the source list and the financial type; the basis amounts and
		/// restricted flag are carried along.
		/// </summary>
		private static List<GratuityServiceCharge> CreateInitialGratuities(Order check, bool isServiceCharge)
		{
			var type = isServiceCharge ? FinancialTypes.ServiceCharge : FinancialTypes.Gratuity;
			return (isServiceCharge ? check.ServiceCharges : check.Gratuities).Select(g => new GratuityServiceCharge
				(type, g.Id, g.Amount, g.BasisRevenueAmount, g.BasisDiscountAmount, g.BasisOtherAmount, g.IsRestricted)).ToList();
		}

		/// <summary>
		/// Scales each tax by the split's share of paymentTotal, using one for a single payment and
		/// zero when paymentTotal is zero, then closes residues over the same splits. Ignored
		/// splits keep whatever tax they already had.
		/// </summary>
		private static void AllocateTaxes(bool hasOnlyOnePayment, int paymentTotal, List<FinancialBase> initialTaxes, List<Split> splits)
		{
			foreach (var split in splits)
			{
				if (!split.IgnoreSplit)
				{
					var multiplier = hasOnlyOnePayment ? 1 : paymentTotal == 0 ? 0 : (split.PaymentLessOvertender / (double)paymentTotal);
					for (var i = 0; i < initialTaxes.Count; i++)
						split.Taxes[i].Amount = initialTaxes[i].Amount.Scale(multiplier);
				}
			}
			AdjustTaxSplits(initialTaxes, splits);
		}

		/// <summary>
		/// Same single-pass step adjustment as AdjustServiceChargeSplits, on discount breakdown
		/// entries.
		/// </summary>
		private static void AdjustDiscountSplits(List<FinancialBase> initialValues, List<Split> splits)
		{
			for (int i = 0; i < initialValues.Count; i++)
			{
				var difference = initialValues[i].Amount - splits.Sum(p => p.Discounts[i].Amount);
				if (difference != 0)
				{
					var adjust = difference.AdjustmentSign();
					for (int j = 0; difference != 0 && j < splits.Count; j++)
					{
						if ((splits[j].Discounts[i].Amount != 0) && !splits[j].IgnoreSplit)
						{
							splits[j].Discounts[i].Amount += adjust;
							difference -= adjust;
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike the other adjusters, a split also qualifies when the tax total is non-zero, so a
		/// split whose scaled share came out zero can still receive a step.
		/// </summary>
		private static void AdjustTaxSplits(List<FinancialBase> initialValues, List<Split> splits)
		{
			for (int i = 0; i < initialValues.Count; i++)
			{
				var difference = initialValues[i].Amount - splits.Sum(p => p.Taxes[i].Amount);
				if (difference != 0)
				{
					var adjust = difference.AdjustmentSign();
					for (int j = 0; difference != 0 && j < splits.Count; j++)
					{
						if (!splits[j].IgnoreSplit && (splits[j].Taxes[i].Amount != 0 || initialValues[i].Amount != 0))
						{
							splits[j].Taxes[i].Amount += adjust;
							difference -= adjust;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same single-pass step adjustment, on employee tip gratuity entries.
		/// </summary>
		private static void AdjustEmpTipGratsSplits(List<FinancialBase> initialValues, List<Split> splits)
		{
			for (int i = 0; i < initialValues.Count; i++)
			{
				var difference = initialValues[i].Amount - splits.Sum(p => p.EmpTipGrats[i].Amount);
				if (difference != 0)
				{
					var adjust = difference.AdjustmentSign();
					for (int j = 0; difference != 0 && j < splits.Count; j++)
					{
						if ((splits[j].EmpTipGrats[i].Amount != 0) && !splits[j].IgnoreSplit)
						{
							splits[j].EmpTipGrats[i].Amount += adjust;
							difference -= adjust;
						}
					}
				}
			}
		}

		/// <summary>
		/// The sharing splits are all splits when taxRemoved is set, otherwise only those not
		/// flagged IsSplitTaxRemoved; the pool and each multiplier use only that subset, and
		/// excluded splits keep the zeros set earlier.
		/// </summary>
		private static void AllocateRevenueTaxes(bool hasOnlyOnePayment, bool autoRemoveTaxTendersArePayingTax, List<FinancialBase> initialValues, List<Split> splits)
		{
			var taxes = autoRemoveTaxTendersArePayingTax ? splits : splits.Where(p => !p.Tender.IsSplitTaxRemoved).ToList();
			var pool = taxes.Sum(p => p.PaymentLessOvertender);
			foreach (var split in taxes)
			{
				if (!split.IgnoreSplit)
				{
					var multiplier = hasOnlyOnePayment ? 1 : (pool == 0 ? 0 : split.PaymentLessOvertender / (double)pool);
					for (var i = 0; i < initialValues.Count; i++)
						split.RevenueTaxes[i].Amount = initialValues[i].Amount.Scale(multiplier);
				}
			}
			AdjustRevenueTaxSplits(initialValues, taxes);
		}

		/// <summary>
		/// Same single-pass step adjustment as the other adjusters, on regular revenue tax entries.
		/// </summary>
		private static void AdjustRevenueTaxSplits(List<FinancialBase> initialValues, List<Split> splits)
		{
			for (var i = 0; i < initialValues.Count; i++)
			{
				var difference = initialValues[i].Amount - splits.Sum(p => p.RevenueTaxes[i].Amount);
				if (difference != 0)
				{
					var adjust = difference.AdjustmentSign();
					for (var j = 0; difference != 0 && j < splits.Count; j++)
					{
						if ((splits[j].RevenueTaxes[i].Amount != 0) && !splits[j].IgnoreSplit)
						{
							splits[j].RevenueTaxes[i].Amount += adjust;
							difference -= adjust;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same allocation as AllocateRevenueTaxes, for tax-included revenue tax entries.
		/// </summary>
		private static void AllocateRevenueTITaxes(bool hasOnlyOnePayment, bool autoRemoveTaxTendersArePayingTax, List<FinancialBase> initialValues, List<Split> splits)
		{
			var taxes = autoRemoveTaxTendersArePayingTax ? splits : splits.Where(p => !p.Tender.IsSplitTaxRemoved).ToList();
			var pool = taxes.Sum(p => p.PaymentLessOvertender);
			foreach (var split in taxes)
			{
				if (!split.IgnoreSplit)
				{
					var multiplier = hasOnlyOnePayment ? 1 : (pool == 0 ? 0 : split.PaymentLessOvertender / (double)pool);
					for (var i = 0; i < initialValues.Count; i++)
						split.RevenueTaxesTI[i].Amount = initialValues[i].Amount.Scale(multiplier);
				}
			}
			AdjustRevenueTITaxSplits(initialValues, taxes);
		}

		private static void AdjustRevenueTITaxSplits(List<FinancialBase> initialValues, List<Split> splits)
		{
			for (var i = 0; i < initialValues.Count; i++)
			{
				var difference = initialValues[i].Amount - splits.Sum(p => p.RevenueTaxesTI[i].Amount);
				if (difference != 0)
				{
					var adjust = difference.AdjustmentSign();
					for (var j = 0; difference != 0 && j < splits.Count; j++)
					{
						if ((splits[j].RevenueTaxesTI[i].Amount != 0) && !splits[j].IgnoreSplit)
						{
							splits[j].RevenueTaxesTI[i].Amount += adjust;
							difference -= adjust;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same allocation as AllocateRevenueTaxes, for gratuity tax entries.
		/// </summary>
		private static void AllocateGratuityTaxes(bool hasOnlyOnePayment, bool autoRemoveTaxTendersArePayingTax, List<FinancialBase> initialValues, List<Split> splits)
		{
			var taxes = autoRemoveTaxTendersArePayingTax ? splits : splits.Where(p => !p.Tender.IsSplitTaxRemoved).ToList();
			var pool = taxes.Sum(p => p.PaymentLessOvertender);
			foreach (var split in taxes)
			{
				if (!split.IgnoreSplit)
				{
					var multiplier = hasOnlyOnePayment ? 1 : (pool == 0 ? 0 : split.PaymentLessOvertender / (double)pool);
					for (var i = 0; i < initialValues.Count; i++)
						split.GratuityTaxes[i].Amount = initialValues[i].Amount.Scale(multiplier);
				}
			}
			AdjustGratuityTaxSplits(initialValues, taxes);
		}

		private static void AdjustGratuityTaxSplits(List<FinancialBase> initialValues, List<Split> splits)
		{
			for (var i = 0; i < initialValues.Count; i++)
			{
				var difference = initialValues[i].Amount - splits.Sum(p => p.GratuityTaxes[i].Amount);
				if (difference != 0)
				{
					var adjust = difference.AdjustmentSign();
					for (var j = 0; difference != 0 && j < splits.Count; j++)
					{
						if ((splits[j].GratuityTaxes[i].Amount != 0) && !splits[j].IgnoreSplit)
						{
							splits[j].GratuityTaxes[i].Amount += adjust;
							difference -= adjust;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same allocation as AllocateRevenueTaxes, for service charge tax entries.
		/// </summary>
		private static void AllocateServiceChargeTaxes(bool hasOnlyOnePayment, bool autoRemoveTaxTendersArePayingTax, List<FinancialBase> initialValues, List<Split> splits)
		{
			var taxes = autoRemoveTaxTendersArePayingTax ? splits : splits.Where(p => !p.Tender.IsSplitTaxRemoved).ToList();
			var pool = taxes.Sum(p => p.PaymentLessOvertender);
			foreach (var split in taxes)
			{
				if (!split.IgnoreSplit)
				{
					var multiplier = hasOnlyOnePayment ? 1 : (pool == 0 ? 0 : split.PaymentLessOvertender / (double)pool);
					for (var i = 0; i < initialValues.Count; i++)
						split.ServiceChargeTaxes[i].Amount = initialValues[i].Amount.Scale(multiplier);
				}
			}
			AdjustServiceChargeTaxSplits(initialValues, taxes);
		}

		private static void AdjustServiceChargeTaxSplits(List<FinancialBase> initialValues, List<Split> splits)
		{
			for (var i = 0; i < initialValues.Count; i++)
			{
				var difference = initialValues[i].Amount - splits.Sum(p => p.ServiceChargeTaxes[i].Amount);
				if (difference != 0)
				{
					var adjust = difference.AdjustmentSign();
					for (var j = 0; difference != 0 && j < splits.Count; j++)
					{
						if ((splits[j].ServiceChargeTaxes[i].Amount != 0) && !splits[j].IgnoreSplit)
						{
							splits[j].ServiceChargeTaxes[i].Amount += adjust;
							difference -= adjust;
						}
					}
				}
			}
		}

		/// <summary>
		/// Makes each non-ignored split's collections sum to its net. Each pass moves one step into
		/// the first eligible place: a revenue's sales, else, when the check has discounts, a
		/// revenue's discount in the opposite direction, else a gratuity, else a service charge.
		/// Restricted splits skip restricted entries. The attempt counter is shared by all splits
		/// and never reset, so the limit covers the whole list.
		/// </summary>
		private static void ProcessPaymentSumBalancing(List<Split> paymentSplits, List<RevenueSummary> initialRevenues, List<FinancialBase> initialDiscounts, List<GratuityServiceCharge> initialGratuities, List<GratuityServiceCharge> initialServiceCharges)
		{
			var pennyAdjustAttempts = 0;

			foreach (var split in paymentSplits)
			{
				if (!split.IgnoreSplit)
				{
					// Example: net 1000 with collections summing to 998 leaves a difference of 2,
					// and two passes each add one step.
					var difference = (int)(split.PaymentLessOvertender - split.PaymentCollectionsSum);
					var sign = difference.AdjustmentSign();

					while (difference != 0)
					{
						if (pennyAdjustAttempts > MaximumPennyAdjustAttempts)
						{
							throw new InvalidOperationException(PennyAdjustExceptionMessage);
						}

						for (var i = 0; i < initialRevenues.Count; i++)
						{
							if (!split.Revenues[i].IsEmptyRevenue)
							{
								if (!split.IsRestricted || !initialRevenues[i].IsRestricted)
								{
									var newRevenue = split.Revenues[i].Sales - sign;
									// An entry qualifies when the net's sign matches the sign of
									// the amount less the step, or of the step itself when either
									// is zero. Example: net 1000, sales 500 and a step of -1
									// compare 501 with 1000, both positive, so sales becomes 499.
									if (Math.Sign(split.PaymentLessOvertender) == Math.Sign(split.Revenues[i].Sales != 0 && newRevenue != 0 ? newRevenue : sign))
									{
										split.Revenues[i].Sales += sign;
										difference -= sign;
										break;
									}
								}
							}
						}

						if (difference == 0) break;

						if (initialDiscounts.Count != 0)
						{
							for (var i = 0; i < initialRevenues.Count; i++)
							{
								if (!split.Revenues[i].IsEmptyRevenue)
								{
									if (!split.IsRestricted || !initialRevenues[i].IsRestricted)
									{
										var newRevenue = split.Revenues[i].Discount - sign;
										if (Math.Sign(split.PaymentLessOvertender) == Math.Sign(split.Revenues[i].Discount != 0 && newRevenue != 0 ? newRevenue : sign))
										{
											// The discount moves against the step, so a split
											// short of collections gets less discount; the
											// difference still drops by one step.
											split.Revenues[i].Discount -= sign;
											difference -= sign;
											break;
										}
									}
								}
							}

							if (difference == 0) break;
						}

						for (var i = 0; i < initialGratuities.Count; i++)
						{
							if (!split.IsRestricted || !initialGratuities[i].IsRestricted)
							{
								var newGrat = split.Gratuities[i].Amount - sign;
								if (Math.Sign(split.PaymentLessOvertender) == Math.Sign(split.Gratuities[i].Amount != 0 && newGrat != 0 ? newGrat : sign))
								{
									split.Gratuities[i].Amount += sign;
									difference -= sign;
									break;
								}
							}
						}

						if (difference == 0) break;

						for (var i = 0; i < initialServiceCharges.Count; i++)
						{
							if (!split.IsRestricted || !initialServiceCharges[i].IsRestricted)
							{
								var newServiceCharge = split.ServiceCharges[i].Amount - sign;
								if (Math.Sign(split.PaymentLessOvertender) == Math.Sign(split.ServiceCharges[i].Amount != 0 && newServiceCharge != 0 ? newServiceCharge : sign))
								{
									split.ServiceCharges[i].Amount += sign;
									difference -= sign;
									break;
								}
							}
						}

						// A pass that finds no eligible entry still counts, so a split with
						// nowhere to take the step ends in the exception.
						pennyAdjustAttempts++;
					}
				}
			}
		}

		/// <summary>
		/// Restores check-level totals after per-split balancing. It records the residue between
		/// each check total and the sum over splits, then for each residue walks the splits and
		/// pairs it with an opposite-sign residue in another entry. One step moves into this item
		/// and one out of the other inside the same split, so that split's total stays as it was.
		/// Gratuities are handled first, then service charges, revenues and discounts.
		/// </summary>
		private static void ProcessCollectionBalancing(List<Split> paymentSplits, List<RevenueSummary> initialRevenues, List<FinancialBase> initialDiscounts, List<GratuityServiceCharge> initialGratuities, List<GratuityServiceCharge> initialServiceCharges)
		{
			#region Set up diff values
			var differenceGratuity = new Dictionary<int, FinancialBase>();
			var differenceServiceCharge = new Dictionary<int, FinancialBase>();
			var differenceRevenue = new Dictionary<int, FinancialBase>();
			var differenceDiscount = new Dictionary<int, FinancialBase>();

			{
				var difference = 0;
				for (var i = 0; i < initialGratuities.Count; i++)
				{
					// assess
					difference = initialGratuities[i].Amount - paymentSplits.Sum(p => p.Gratuities[i].Amount);
					if (difference != 0)
					{
						differenceGratuity.Add(i, new FinancialBase(FinancialTypes.Gratuity, initialGratuities[i].Id, difference));
					}
				}

				for (var i = 0; i < initialServiceCharges.Count; i++)
				{
					difference = initialServiceCharges[i].Amount - paymentSplits.Sum(p => p.ServiceCharges[i].Amount);
					if (difference != 0)
					{
						differenceServiceCharge.Add(i, new FinancialBase(FinancialTypes.ServiceCharge, initialServiceCharges[i].Id, difference));
					}
				}

				// Empty revenues are skipped, and discount residues are tracked only when the
				// check has discounts.
				for (var i = 0; i < initialRevenues.Count; i++)
				{
					if (!initialRevenues[i].IsEmptyRevenue)
					{
						difference = initialRevenues[i].Sales - paymentSplits.Sum(p => p.Revenues[i].Sales);
						if (difference != 0)
						{
							differenceRevenue.Add(i, new FinancialBase(FinancialTypes.Revenue, initialRevenues[i].Id, difference));
						}

						if (initialDiscounts.Count != 0)
						{
							var discDifference = initialRevenues[i].Discount - paymentSplits.Sum(p => p.Revenues[i].Discount);
							if (discDifference != 0)
							{
								differenceDiscount.Add(i, new FinancialBase(FinancialTypes.Discount, initialRevenues[i].Id, discDifference));
							}
						}
					}
				}
			}
			#endregion

			if (differenceGratuity.Count != 0)
			{
				foreach (var current in differenceGratuity)
				{
					// Each residue gets its own attempt counter, reset per entry, and one pass
					// across all splits counts once.
					var sign = current.Value.Amount.AdjustmentSign();
					var pennyAdjustAttempts = 0;
					while (current.Value.Amount != 0)
					{
						if (pennyAdjustAttempts > MaximumPennyAdjustAttempts)
						{
							throw new InvalidOperationException(PennyAdjustExceptionMessage);
						}

						foreach (var xPayment in paymentSplits)
						{
							if (!xPayment.IgnoreSplit)
							{
								if (!xPayment.IsRestricted || !xPayment.Gratuities[current.Key].IsRestricted)
								{
									// Pairing within the same category comes first, before trading
									// with service charges, revenues or discounts.
									if (differenceGratuity.Count > 1)
									{
										// now try to balance reserved sales against itself, gratuity by gratuity
										foreach (var currentOther in differenceGratuity)
										{
											if (!xPayment.IsRestricted || !xPayment.Gratuities[currentOther.Key].IsRestricted)
											{
												if (current.Value.Amount == 0)
												{
													break;
												}

												if ((currentOther.Value.Amount != 0) && current.Value.Amount.IsOppositeSign(currentOther.Value.Amount))
												{
													// Example: a gratuity residue of +1 and another of
													// -1: this split gains a step on the first, loses
													// one on the second, and both residues become zero.
													xPayment.Gratuities[current.Key].Amount += sign;
													xPayment.Gratuities[currentOther.Key].Amount -= sign;
													current.Value.Amount -= sign;
													currentOther.Value.Amount += sign;
												}
											}
										}

										if (current.Value.Amount == 0)
										{
											break;
										}
									}

									if (differenceServiceCharge.Count != 0)
									{
										// now try to balance SC's with that last penny
										foreach (var currentOther in differenceServiceCharge)
										{
											if (!xPayment.IsRestricted || !xPayment.ServiceCharges[currentOther.Key].IsRestricted)
											{
												if (current.Value.Amount == 0)
												{
													break;
												}

												if (current.Value.Amount.IsOppositeSign(currentOther.Value.Amount))
												{
													xPayment.Gratuities[current.Key].Amount += sign;
													xPayment.ServiceCharges[currentOther.Key].Amount -= sign;
													current.Value.Amount -= sign;
													currentOther.Value.Amount += sign;
												}
											}
										}
									}

									if (current.Value.Amount == 0)
									{
										break;
									}

									if (differenceRevenue.Count != 0)
									{
										foreach (var currentOther in differenceRevenue)
										{
											if (!xPayment.Revenues[currentOther.Key].IsEmptyRevenue)
											{
												if (!xPayment.IsRestricted || !xPayment.Revenues[currentOther.Key].IsRestricted)
												{
													if (current.Value.Amount == 0)
													{
														break;
													}

													if (current.Value.Amount.IsOppositeSign(currentOther.Value.Amount))
													{
														// Example: a gratuity residue of +1 and a revenue
														// residue of -1 move one step from this split's
														// sales into its gratuity.
														xPayment.Gratuities[current.Key].Amount += sign;
														xPayment.Revenues[currentOther.Key].Sales -= sign;
														current.Value.Amount -= sign;
														currentOther.Value.Amount += sign;
													}
												}
											}
										}
									}

									if (current.Value.Amount == 0)
									{
										break;
									}

									if (differenceDiscount.Count != 0)
									{
										foreach (var currentOther in differenceDiscount)
										{
											if (!xPayment.Revenues[currentOther.Key].IsEmptyRevenue)
											{
												if (!xPayment.IsRestricted || !xPayment.Revenues[currentOther.Key].IsRestricted)
												{
													if (current.Value.Amount == 0)
													{
														break;
													}

													// The discount counts against a split's total, so it
													// pairs with same-sign residues: both amounts move
													// in the same direction and each residue shrinks by
													// one step.
													if (!current.Value.Amount.IsOppositeSign(currentOther.Value.Amount))
													{
														xPayment.Gratuities[current.Key].Amount += sign;
														xPayment.Revenues[currentOther.Key].Discount += sign;
														current.Value.Amount -= sign;
														currentOther.Value.Amount -= sign;
													}
												}
											}
										}
									}
								}
							}
						}
						pennyAdjustAttempts++;
					}
				}
			}
			// Same pairing for service-charge residues, against other service charges, then
			// revenues and discounts; gratuity residues are not used here.
			if (differenceServiceCharge.Count != 0)
			{
				foreach (var current in differenceServiceCharge)
				{
					var sign = current.Value.Amount.AdjustmentSign();
					var pennyAdjustAttempts = 0;
					while (current.Value.Amount != 0)
					{
						if (pennyAdjustAttempts > MaximumPennyAdjustAttempts)
						{
							throw new InvalidOperationException(PennyAdjustExceptionMessage);
						}

						foreach (var xPayment in paymentSplits)
						{
							if (!xPayment.IgnoreSplit)
							{
								if (!xPayment.IsRestricted || !xPayment.ServiceCharges[current.Key].IsRestricted)
								{
									if (differenceServiceCharge.Count > 1)
									{
										// now try to balance service charges against each other
										foreach (var currentOther in differenceServiceCharge)
										{
											if (!xPayment.IsRestricted || !xPayment.ServiceCharges[currentOther.Key].IsRestricted)
											{
												if (current.Value.Amount == 0)
												{
													break;
												}

												if ((currentOther.Value.Amount != 0) && current.Value.Amount.IsOppositeSign(currentOther.Value.Amount))
												{
													xPayment.ServiceCharges[current.Key].Amount += sign;
													xPayment.ServiceCharges[currentOther.Key].Amount -= sign;
													current.Value.Amount -= sign;
													currentOther.Value.Amount += sign;
												}
											}
										}

										if (current.Value.Amount == 0)
										{
											break;
										}
									}

									if (differenceRevenue.Count != 0)
									{
										foreach (var currentOther in differenceRevenue)
										{
											if (!xPayment.Revenues[currentOther.Key].IsEmptyRevenue)
											{
												if (!xPayment.IsRestricted || !xPayment.Revenues[currentOther.Key].IsRestricted)
												{
													if (current.Value.Amount == 0)
													{
														break;
													}

													if (current.Value.Amount.IsOppositeSign(currentOther.Value.Amount))
													{
														xPayment.ServiceCharges[current.Key].Amount += sign;
														xPayment.Revenues[currentOther.Key].Sales -= sign;
														current.Value.Amount -= sign;
														currentOther.Value.Amount += sign;
													}
												}
											}
										}
									}

									if (current.Value.Amount == 0)
									{
										break;
									}

									if (differenceDiscount.Count != 0)
									{
										foreach (var currentOther in differenceDiscount)
										{
											if (!xPayment.IsRestricted || !xPayment.Revenues[currentOther.Key].IsRestricted)
											{
												if (current.Value.Amount == 0)
												{
													break;
												}

												if (!current.Value.Amount.IsOppositeSign(currentOther.Value.Amount))
												{
													xPayment.ServiceCharges[current.Key].Amount += sign;
													xPayment.Revenues[currentOther.Key].Discount += sign;
													current.Value.Amount -= sign;
													currentOther.Value.Amount -= sign;
												}
											}
										}
									}
								}
							}
						}
						pennyAdjustAttempts++;
					}
				}
			}
			// Revenue residues pair with other revenue residues, then with discount residues in
			// the same direction; both sides are limited to non-empty entries the split may hold.
			if (differenceRevenue.Count != 0)
			{
				foreach (var current in differenceRevenue)
				{
					var sign = current.Value.Amount.AdjustmentSign();
					var pennyAdjustAttempts = 0;
					while (current.Value.Amount != 0)
					{
						if (pennyAdjustAttempts > MaximumPennyAdjustAttempts)
						{
							throw new InvalidOperationException(PennyAdjustExceptionMessage);
						}

						foreach (var xPayment in paymentSplits)
						{
							if (!xPayment.IgnoreSplit)
							{
								if (!xPayment.Revenues[current.Key].IsEmptyRevenue)
								{
									if (!xPayment.IsRestricted || !xPayment.Revenues[current.Key].IsRestricted)
									{
										if (differenceRevenue.Count > 1)
										{
											foreach (var currentOther in differenceRevenue)
											{
												if (!xPayment.Revenues[currentOther.Key].IsEmptyRevenue)
												{
													if (!xPayment.IsRestricted || !xPayment.Revenues[currentOther.Key].IsRestricted)
													{
														if (current.Value.Amount == 0)
														{
															break;
														}

														if ((currentOther.Value.Amount != 0) && current.Value.Amount.IsOppositeSign(currentOther.Value.Amount))
														{
															xPayment.Revenues[current.Key].Sales += sign;
															xPayment.Revenues[currentOther.Key].Sales -= sign;
															current.Value.Amount -= sign;
															currentOther.Value.Amount += sign;
														}
													}
												}
											}

											if (current.Value.Amount == 0)
											{
												break;
											}
										}

										if (differenceDiscount.Count != 0)
										{
											foreach (var currentOther in differenceDiscount)
											{
												if (!xPayment.Revenues[currentOther.Key].IsEmptyRevenue)
												{
													if (!xPayment.IsRestricted || !xPayment.Revenues[currentOther.Key].IsRestricted)
													{
														if (current.Value.Amount == 0)
														{
															break;
														}

														if (!current.Value.Amount.IsOppositeSign(currentOther.Value.Amount))
														{
															xPayment.Revenues[current.Key].Sales += sign;
															xPayment.Revenues[currentOther.Key].Discount += sign;
															current.Value.Amount -= sign;
															currentOther.Value.Amount -= sign;
														}
													}
												}
											}
										}
									}
								}
							}
						}
						pennyAdjustAttempts++;
					}
				}
			}
			// Discount residues first pair with opposite-sign discount residues; if still open,
			// the step goes straight onto this split's discount with no counterpart, once per
			// eligible split per pass.
			if (differenceDiscount.Count != 0)
			{
				foreach (var current in differenceDiscount)
				{
					var sign = current.Value.Amount.AdjustmentSign();
					var pennyAdjustAttempts = 0;
					while (current.Value.Amount != 0)
					{
						if (pennyAdjustAttempts > MaximumPennyAdjustAttempts)
						{
							throw new InvalidOperationException(PennyAdjustExceptionMessage);
						}

						foreach (var xPayment in paymentSplits)
						{
							if (!xPayment.IgnoreSplit)
							{
								if (!xPayment.Revenues[current.Key].IsEmptyRevenue)
								{
									if (!xPayment.IsRestricted || !xPayment.Revenues[current.Key].IsRestricted)
									{
										if (differenceDiscount.Count > 1)
										{
											foreach (var currentOther in differenceDiscount)
											{
												if (!xPayment.IsRestricted || !xPayment.Revenues[currentOther.Key].IsRestricted)
												{
													if (current.Value.Amount == 0)
													{
														break;
													}

													if ((currentOther.Value.Amount != 0) && current.Value.Amount.IsOppositeSign(currentOther.Value.Amount))
													{
														xPayment.Revenues[current.Key].Discount += sign;
														xPayment.Revenues[currentOther.Key].Discount -= sign;
														current.Value.Amount -= sign;
														currentOther.Value.Amount += sign;
													}
												}
											}

											if (current.Value.Amount == 0)
											{
												break;
											}
										}

										if (current.Value.Amount == 0)
										{
											break;
										}

										// This step changes the split's own total, unlike the
										// paired moves elsewhere in this method.
										xPayment.Revenues[current.Key].Discount += sign;
										current.Value.Amount -= sign;
									}
								}
							}
						}
						pennyAdjustAttempts++;
					}
				}
			}
		}
	}
}
