/*
 * Builds per-tender and per-server money figures for an order from a FinancialMatrix, which the
 * constructor computes once; every later call reads that finished matrix. The matrix's Matrix
 * array holds one Split per tender, and FinancialSummary wraps each in a PaymentSummary made on
 * first use and cached by index. "Total" methods sum a server's figure over every split, "Split"
 * methods read one split by index, and "Recipient" methods sum one charge or gratuity across
 * splits. Split also divides a tender's tip among team members, and GetPostingSummary turns each
 * split into a posting record with amounts passed through MoneyTools.PenniesToDecimal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Terminal.Transactions.Financial.ProportionalPayments;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class FinancialSummary
    {
        /// <summary>
        /// Filled by CalculateMatrix in the constructor and only read afterwards; its Matrix array
        /// fixes the number of tenders for every loop here.
        /// </summary>
        private FinancialMatrix matrix;
        private Order _order;
        /// <summary>
        /// Cache of PaymentSummary wrappers with one slot per split in matrix.Matrix; a slot stays
        /// null until Payments is first called with its index.
        /// </summary>
        private PaymentSummary[] _payments;

        public FinancialSummary(Order order, bool includePmsPostingBreakdowns = true)
        {
            _order = order;

            // CalculateMatrix must run before _payments is sized, because the array length comes
            // from the computed Matrix; includePmsPostingBreakdowns is passed through unchanged.
            matrix = new FinancialMatrix(order);
            matrix.CalculateMatrix(includePmsPostingBreakdowns);

            _payments = new PaymentSummary[matrix.Matrix.Length];
        }

        /// <summary>
        /// Returns the same wrapper on every call for a given index, creating it from
        /// matrix.Matrix[index] the first time; an index outside 0..NumTenders-1 throws from the
        /// array access.
        /// </summary>
        public PaymentSummary Payments(int index)
        {
            if (_payments[index] == null)
            {
                _payments[index] = new PaymentSummary(matrix.Matrix[index]);
            }
            return _payments[index];
        }

        /// <summary>
        /// Counts the splits in the matrix, which is also the bound used by the loops that read
        /// matrix.Matrix.Length or _payments.Length directly.
        /// </summary>
        public int NumTenders
        {
            get { return _payments.Length; }
        }

        /// <summary>
        /// Adds SplitServerGratuities for every split, so the result is the server's share of every
        /// gratuity on every tender; for example, shares of 150 and 250 on two tenders give 400.
        /// </summary>
        public long TotalGratuitiesByServer(int iServerIdx)
        {
            long longReturn = 0;

            for (int idx = 0; idx < NumTenders; idx++)
            {
                longReturn += SplitServerGratuities(idx, iServerIdx);
            }

            return longReturn;
        }
        /// <summary>
        /// Same pattern as TotalGratuitiesByServer, summing the server's share of every service
        /// charge across all splits.
        /// </summary>
        public long TotalServiceChargesByServer(int iServerIdx)
        {
            long longReturn = 0;

            for (int idx = 0; idx < NumTenders; idx++)
            {
                longReturn += SplitServerServiceCharges(idx, iServerIdx);
            }

            return longReturn;
        }

        /// <summary>
        /// Sums the server's share of every tax across all splits through SplitServerTaxes.
        /// </summary>
        public long TotalTaxesByServer(int iServerIdx)
        {
            long longReturn = 0;

            for (int idx = 0; idx < NumTenders; idx++)
            {
                longReturn += SplitServerTaxes(idx, iServerIdx);
            }

            return longReturn;
        }



        /// <summary>
        /// idx is a server index; each split's PaymentSummary supplies that server's sales from its
        /// revenue collection, and the results are added across tenders.
        /// </summary>
        public long TotalServerSales(int idx)
        {
            long longReturn = 0;

            for (int i = 0; i < matrix.Matrix.Length; i++)
            {
                longReturn += Payments(i).TotalServerSales(idx);
            }

            return longReturn;
        }

        public long SplitServerSales(int iSplitIdx, int iServerIdx)
        {
            return Payments(iSplitIdx).TotalServerSales(iServerIdx);
        }

        /// <summary>
        /// Same cross-split sum as TotalServerSales, for discounts.
        /// </summary>
        public long TotalServerDiscounts(int idx)
        {
            long longReturn = 0;

            for (int i = 0; i < matrix.Matrix.Length; i++)
            {
                longReturn += Payments(i).TotalServerDiscounts(idx);
            }

            return longReturn;
        }

        public long SplitServerDiscounts(int iSplitIdx, int iServerIdx)
        {
            return Payments(iSplitIdx).TotalServerDiscounts(iServerIdx);
        }

        /// <summary>
        /// Same cross-split sum, for net sales.
        /// </summary>
        public long TotalServerNetSales(int idx)
        {
            long longReturn = 0;

            for (int i = 0; i < matrix.Matrix.Length; i++)
            {
                longReturn += Payments(i).TotalServerNetSales(idx);
            }

            return longReturn;
        }

        /// <summary>
        /// Adds each split's ServerAmounts entry for the server; the shown code fills ServerAmounts
        /// only in Split.SetupTeamProration, so the splits need team proration first.
        /// </summary>
        public int TotalServerTips(int idx)
        {
            int longReturn = 0;

            for (int i = 0; i < matrix.Matrix.Length; i++)
            {
                longReturn += Payments(i).ServerTips(idx);
            }

            return longReturn;
        }

        public long SplitServerTips(int iSplitIdx, int iServerIdx)
        {
            return Payments(iSplitIdx).ServerTips(iServerIdx);
        }

        /// <summary>
        /// Walks every gratuity on one split and adds the server's entry from its ServerAmounts; a
        /// split whose gratuity collection is null reports NumGratuities as 0, so the result is 0.
        /// </summary>
        public long SplitServerGratuities(int iSplitIdx, int iServerIdx)
        {
            int returnValue = 0;
            for (int i = 0; i < Payments(iSplitIdx).NumGratuities; i++)
            {
                returnValue += Payments(iSplitIdx).Gratuities(i).ServerAmounts[iServerIdx].Amount;
            }
            return returnValue;
        }

        /// <summary>
        /// Reads a single gratuity's share for one server on one split, with no summing.
        /// </summary>
        public long SplitServerGratuity(int iSplitIdx, int iServerIdx, int iGratuity)
        {
            return Payments(iSplitIdx).Gratuities(iGratuity).ServerAmounts[iServerIdx].Amount;
        }

        /// <summary>
        /// Mirrors SplitServerGratuities for service charges, returning 0 when the split has none.
        /// </summary>
        public long SplitServerServiceCharges(int iSplitIdx, int iServerIdx)
        {
            int returnValue = 0;
            for (int i = 0; i < Payments(iSplitIdx).NumServiceCharges; i++)
            {
                returnValue += Payments(iSplitIdx).ServiceCharges(i).ServerAmounts[iServerIdx].Amount;
            }
            return returnValue;
        }

        public long SplitServerServiceCharge(int iSplitIdx, int iServerIdx, int iServiceChargeIdx)
        {
            return Payments(iSplitIdx).ServiceCharges(iServiceChargeIdx).ServerAmounts[iServerIdx].Amount;
        }

        //Recipient methods to handle team serving scenarios.
        public long RecipientServerServiceChargeBasisSales(int iServerIdx, int iServiceChargeIdx)
        {
            // Adds BasisSales for one server and one service charge over every split; each split
            // must have a charge at iServiceChargeIdx, and the server entry must be a
            // GratuityServiceCharge or the cast throws InvalidCastException. Reads matrix.Matrix
            // directly rather than the PaymentSummary cache.
            int returnValue = 0;
            for (int i = 0; i < matrix.Matrix.Length; i++)
            {
                returnValue += ((GratuityServiceCharge)matrix.Matrix[i].ServiceCharges[iServiceChargeIdx].ServerAmounts[iServerIdx]).BasisSales;
            }

            return returnValue;
        }


        /// <summary>
        /// Same loop as RecipientServerServiceChargeBasisSales, adding BasisDiscount instead.
        /// </summary>
        public long RecipientServerServiceChargeBasisDiscount(int iServerIdx, int iServiceChargeIdx)
        {
            int returnValue = 0;
            for (int i = 0; i < matrix.Matrix.Length; i++)
            {
                returnValue += ((GratuityServiceCharge)matrix.Matrix[i].ServiceCharges[iServiceChargeIdx].ServerAmounts[iServerIdx]).BasisDiscount;
            }

            return returnValue;

        }

        /// <summary>
        /// Same loop again, adding BasisOther.
        /// </summary>
        public long RecipientServerServiceChargeBasisOther(int iServerIdx, int iServiceChargeIdx)
        {
            int returnValue = 0;

            for (int i = 0; i < matrix.Matrix.Length; i++)
            {
                returnValue += ((GratuityServiceCharge)matrix.Matrix[i].ServiceCharges[iServiceChargeIdx].ServerAmounts[iServerIdx]).BasisOther;
            }

            return returnValue;

        }

        /// <summary>
        /// Sums one server's share of one service charge over all splits;
        /// CalculateChargedGratuityAmount uses it when the charge is shared among several
        /// recipients.
        /// </summary>
        public long RecipientServerServiceCharge(int iServerIdx, int iServiceChargeIdx)
        {
            int returnValue = 0;
            for (int i = 0; i < _payments.Length; i++)
            {
                returnValue += Payments(i).ServiceCharges(iServiceChargeIdx).ServerAmounts[iServerIdx].Amount;
            }
            return returnValue;
        }

        /// <summary>
        /// Gratuity counterpart of RecipientServerServiceCharge, used by
        /// CalculateChargedGratuityAmount for shared gratuities.
        /// </summary>
        public long RecipientServerGratuity(int iServerIdx, int iGratuityIdx)
        {
            int returnValue = 0;
            for (int i = 0; i < _payments.Length; i++)
            {
                returnValue += Payments(i).Gratuities(iGratuityIdx).ServerAmounts[iServerIdx].Amount;
            }
            return returnValue;
        }


        /// <summary>
        /// Gratuity counterpart of the service charge basis methods, summing BasisSales across
        /// splits with the same index and cast preconditions.
        /// </summary>
        public long RecipientServerGratuityBasisSales(int iServerIdx, int iGratuityIdx)
        {
            int returnValue = 0;
            for (int i = 0; i < matrix.Matrix.Length; i++)
            {
                returnValue += ((GratuityServiceCharge)matrix.Matrix[i].Gratuities[iGratuityIdx].ServerAmounts[iServerIdx]).BasisSales;
            }

            return returnValue;
        }

        /// <summary>
        /// Adds BasisDiscount for one gratuity and server over all splits.
        /// </summary>
        public long RecipientServerGratuityBasisDiscount(int iServerIdx, int iGratuityIdx)
        {
            int returnValue = 0;
            for (int i = 0; i < matrix.Matrix.Length; i++)
            {
                returnValue += ((GratuityServiceCharge)matrix.Matrix[i].Gratuities[iGratuityIdx].ServerAmounts[iServerIdx]).BasisDiscount;
            }

            return returnValue;

        }

        /// <summary>
        /// Adds BasisOther for one gratuity and server over all splits.
        /// </summary>
        public long RecipientServerGratuityBasisOther(int iServerIdx, int iGratuityIdx)
        {
            int returnValue = 0;

            for (int i = 0; i < matrix.Matrix.Length; i++)
            {
                returnValue += ((GratuityServiceCharge)matrix.Matrix[i].Gratuities[iGratuityIdx].ServerAmounts[iServerIdx]).BasisOther;
            }

            return returnValue;

        }

        /// <summary>
        /// Adds the server's entry from every tax on one split; 0 when the split's tax collection
        /// is null.
        /// </summary>
        public long SplitServerTaxes(int iSplitIdx, int iServerIdx)
        {
            int returnValue = 0;
            for (int i = 0; i < Payments(iSplitIdx).NumTaxes; i++)
            {
                returnValue += Payments(iSplitIdx).Taxes(i).ServerAmounts[iServerIdx].Amount;
            }
            return returnValue;
        }

        /// <summary>
        /// Reads one tax's share for one server on one split, with no summing.
        /// </summary>
        public long SplitServerTax(int iSplitIdx, int iServerIdx, int iTaxIdx)
        {
            return Payments(iSplitIdx).Taxes(iTaxIdx).ServerAmounts[iServerIdx].Amount;
        }

        /// <summary>
        /// Looks up revenue category revCatID on each split and adds the server's sales;
        /// ServerRevenueSales throws if any split lacks that category, so the total needs it on
        /// every tender.
        /// </summary>
        public long TotalServerRevenueSales(int empIdx, int revCatID)
        {
            long longReturn = 0;

            for (int i = 0; i < this.matrix.Matrix.Length; i++)
            {
                longReturn += Payments(i).ServerRevenueSales(empIdx, revCatID);
            }

            return longReturn;
        }

        /// <summary>
        /// Reads one split's sales for the server in one revenue category; throws if that split has
        /// no such category.
        /// </summary>
        public long SplitServerRevenueSales(int iSplitIdx, int iServerIdx, int iRevCatID)
        {
            return Payments(iSplitIdx).ServerRevenueSales(iServerIdx, iRevCatID);
        }

        /// <summary>
        /// These five methods pass straight to the matching PaymentSummary lookup, each reading a
        /// different field of the same server entry, and all throw when the split lacks the
        /// category.
        /// </summary>
        public long SplitServerRevenueSalesNotTI(int iSplitIdx, int iServerIdx, int iRevCatID)
        {
            return Payments(iSplitIdx).ServerRevenueSalesNotTI(iServerIdx, iRevCatID);
        }
        public long SplitServerRevenueSaleTI(int iSplitIdx, int iServerIdx, int iRevCatID)
        {
            return Payments(iSplitIdx).ServerRevenueSalesTI(iServerIdx, iRevCatID);
        }

        public long SplitServerRevenueDiscounts(int iSplitIdx, int iServerIdx, int iRevCatID)
        {
            return Payments(iSplitIdx).ServerRevenueDiscounts(iServerIdx, iRevCatID);
        }

        public long SplitServerRevenueDiscountsNotTI(int iSplitIdx, int iServerIdx, int iRevCatID)
        {
            return Payments(iSplitIdx).ServerRevenueDiscountsNotTI(iServerIdx, iRevCatID);
        }

        public long SplitServerRevenueDiscountsTI(int iSplitIdx, int iServerIdx, int iRevCatID)
        {
            return Payments(iSplitIdx).ServerRevenueDiscountsTI(iServerIdx, iRevCatID);
        }


        /// <summary>
        /// Read from the matrix rather than from _order.
        /// </summary>
        public int EmployeeCount
        {
            get { return this.matrix.EmployeeCount; }
        }

        /// <summary>
        /// A charge is shared among all servers only on a team-served check with Server
        /// allocation; otherwise it has one recipient.
        /// </summary>
        public int GetServiceChargeRecipientCount(int iServiceChargeIdx)
        {
            if (_order.IsTeamServing && _order.ServiceCharges[iServiceChargeIdx].AllocateType == GratuityAllocationType.Server)
            {
                return _order.Servers.Count;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Same rule as GetServiceChargeRecipientCount: _order.Servers.Count for a Server-allocated
        /// gratuity on a team-served order, otherwise 1.
        /// </summary>
        public int GetGratuityRecipientCount(int iGratuityIdx)
        {
            if (_order.IsTeamServing && _order.Gratuities[iGratuityIdx].AllocateType == GratuityAllocationType.Server)
            {
                return _order.Servers.Count;
            }
            else
            {
                return 1;
            }
        }

        public List<PostingPaymentSummary> GetPostingSummary(Order order, int currencyDivisor)
        {
            // Builds one record per payment of the passed order and pairs order.Payments[outer]
            // with Payments(outer) and matrix.Matrix[outer] by position, so the matrix's splits
            // must match that order's payments in count and order.
            List<PostingPaymentSummary> postingSummary = new List<PostingPaymentSummary>(order.Payments.Count);

            for (int outer = 0; outer < order.Payments.Count; outer++)
            {
                Payment payment = order.Payments[outer];
                PostingPaymentSummary summary = new PostingPaymentSummary();
                summary.TenderId = payment.Id;
                summary.TenderGuid = payment.TenderGuid;
                summary.IsRestricted = payment.IsRestricted;
                summary.IsAutoRemoveTax = payment.IsAutoRemoveTax;
                // The record is added before its lists are filled; since it is the same object,
                // the later additions still appear in the returned list.
                postingSummary.Add(summary);
                PaymentSummary pSummary = Payments(outer);
                for (int inner = 0; inner < pSummary.NumRevenues; inner++)
                {
                    RevenueSummary r = pSummary.Revenues(inner);
                    // Zero sales and zero discounts are left out independently; for example, a
                    // category with Sales 1250 and Discount 0 yields one Revenues entry and no
                    // Discounts entry.
                    if (r.Sales != 0)
                    {
                        summary.Revenues.Add(new BinDataObject(r.Id, MoneyTools.PenniesToDecimal(r.Sales, currencyDivisor)));
                    }
                    if (r.Discount != 0)
                    {
                        summary.Discounts.Add(new BinDataObject(r.Id,MoneyTools.PenniesToDecimal(r.Discount, currencyDivisor)));
                    }
                }


                for (int inner = 0; inner < pSummary.NumTaxes; inner++)
                {
                    FinancialBase f = pSummary.Taxes(inner);
                    // Taxes that come to 0 on this split are not posted.
                    if (f.Amount != 0)
                    {
                        summary.Taxes.Add(new BinDataObject(f.Id, MoneyTools.PenniesToDecimal(f.Amount, currencyDivisor)));
                    }
                }


                // Unlike the revenue, tax, gratuity and service charge lists, these four tax
                // breakdowns are copied from the split with zero amounts included.
                foreach (FinancialBase totalTax in matrix.Matrix[outer].RevenueTaxes)
                {
                    summary.RevenueTaxAmounts.Add(new BinDataObject(totalTax.Id, MoneyTools.PenniesToDecimal(totalTax.Amount, currencyDivisor)));
                }

                foreach (FinancialBase totalTax in matrix.Matrix[outer].RevenueTaxesTI)
                {
                    summary.RevenuesTaxIncludedAmounts.Add(new BinDataObject(totalTax.Id, MoneyTools.PenniesToDecimal(totalTax.Amount, currencyDivisor)));
                }

                foreach (FinancialBase totalTax in matrix.Matrix[outer].GratuityTaxes)
                {
                    summary.GratuityTaxes.Add(new BinDataObject(totalTax.Id, MoneyTools.PenniesToDecimal(totalTax.Amount, currencyDivisor)));
                }

                foreach (FinancialBase totalTax in matrix.Matrix[outer].ServiceChargeTaxes)
                {
                    summary.ServiceChargeTaxes.Add(new BinDataObject(totalTax.Id, MoneyTools.PenniesToDecimal(totalTax.Amount, currencyDivisor)));
                }


                if (pSummary.NumGratuities > 0)
                {
                    for (int inner = 0; inner < pSummary.NumGratuities; inner++)
                    {
                        FinancialBase groupGrat = pSummary.Gratuities(inner);
                        // Gratuities and service charges of 0 on this tender are skipped, as with
                        // taxes.
                        if (groupGrat.Amount != 0)
                        {
                            summary.Gratuities.Add(new BinDataObject(groupGrat.Id, MoneyTools.PenniesToDecimal(groupGrat.Amount, currencyDivisor)));
                        }
                    }
                }
                if (pSummary.NumServiceCharges > 0)
                {
                    for (int inner = 0; inner < pSummary.NumServiceCharges; inner++)
                    {
                        FinancialBase serviceChg = pSummary.ServiceCharges(inner);
                        if (serviceChg.Amount != 0)
                        {
                            summary.ServiceCharges.Add(new BinDataObject(serviceChg.Id, MoneyTools.PenniesToDecimal(serviceChg.Amount, currencyDivisor)));
                        }
                    }
                }
            }
            return postingSummary;
        }

        /// <summary>
        /// Adds the server's net sales only when the order, the tender and the revenue category are
        /// all IRS allocable; any of them being false leaves that part out, and a non-allocable
        /// order returns 0.
        /// </summary>
        private long CalculateIrsAllocableSales(int serverIndex)
        {
            long sales = 0;
            if (_order.IsIRSAllocable)
            {
                for (int i = 0; i < NumTenders; i++)
                {
                    PaymentSummary p = Payments(i);
                    if (p.IrsAllocable)
                    {
                        for (int j = 0; j < p.NumRevenues; j++)
                        {
                            RevenueSummary rev = p.Revenues(j);
                            if (rev.IrsAllocable)
                                sales += rev.ServerNetSales(serverIndex);
                        }
                    }
                }
            }
            return sales;
        }

        /// <summary>
        /// Returns 0 unless the order is IRS allocable; serverIndex selects both the server in
        /// _order.Servers and the per-server entries inside each split.
        /// </summary>
        public long CalculateChargedGratuityAmount(int serverIndex)
        {
            long grat = 0;

            if (_order.IsIRSAllocable)
            {
                int serverId = _order.Servers[serverIndex].Id;

                // Service Charges and Gratuities will either be split amongst the servers or allocated to one. 
                // In case of being allocated to one server, the service Charges will have the ID of the Employee 
                // to which it should be allocated to

                for (int i = 0; i < _order.ServiceCharges.Count; i++)
                {
                    // A single-recipient charge counts in full only for the server whose Id equals
                    // AllocatedEmployeeId, and only when the charge is not IRS non-allocable; for
                    // example, with server Id 7, a 500 charge allocated to 7 adds 500 and one
                    // allocated to 9 adds 0.
                    if (GetServiceChargeRecipientCount(i) == 1)
                    {
                        if (serverId == _order.ServiceCharges[i].AllocatedEmployeeId &&
                            !_order.ServiceCharges[i].IsIrsNonAllocable)
                        {
                            grat += _order.ServiceCharges[i].Amount;
                        }
                    }
                    else
                    {
                        // Shared charges add this server's share summed across every split rather
                        // than the whole Amount.
                        grat += RecipientServerServiceCharge(serverIndex, i);
                    }
                }

                for (int i = 0; i < _order.Gratuities.Count; i++)
                {
                    // Gratuities follow the same two cases as the service charges above.
                    if (GetGratuityRecipientCount(i) == 1)
                    {
                        if (serverId == _order.Gratuities[i].AllocatedEmployeeId &&
                            !_order.Gratuities[i].IsIrsNonAllocable)
                        {
                            grat += _order.Gratuities[i].Amount;
                        }
                    }
                    else
                    {
                        grat += RecipientServerGratuity(serverIndex, i);
                    }
                }
            }
            return grat;
        }

    }

    /// <summary>
    /// Read-only view over one Split: the indexers and totals pass straight through to the split's
    /// collections, and the Num properties report 0 for a null collection so that callers' loops
    /// run zero times.
    /// </summary>
    public class PaymentSummary
    {
        protected Split _split;

        public PaymentSummary(Split split)
        {
            _split = split;
        }

        public RevenueSummary Revenues(int index)
        {
            return _split.Revenues[index];
        }

        public FinancialBase Gratuities(int index)
        {
            return _split.Gratuities[index];
        }

        public FinancialBase GratuitiesTax(int index)
        {
            return _split.GratuityTaxes[index];
        }

        public FinancialBase Taxes(int index)
        {
            return _split.Taxes[index];
        }

        public FinancialBase RevenueTax(int index)
        {
            return _split.RevenueTaxes[index];
        }

        public FinancialBase RevenueTaxesTI(int index)
        {
            return _split.RevenueTaxesTI[index];
        }

        public FinancialBase ServiceCharges(int index)
        {
            return _split.ServiceCharges[index];
        }

        public FinancialBase ServiceChargesTax(int index)
        {
            return _split.ServiceChargeTaxes[index];
        }

        public int RoundAmount
        {
            get
            {
                return _split.RoundAmount;
            }
        }

        public FinancialBase Discounts(int index)
        {
            return _split.Discounts[index];
        }

        public FinancialBase EmpTipGrats(int index)
        {
            return _split.EmpTipGrats[index];
        }

        /// <summary>
        /// Taken from the split's tender, so Tender must be set.
        /// </summary>
        public bool IrsAllocable
        {
            get { return _split.Tender.IsIRSAllocable; }
        }

        public int NumRevenues
        {
            get
            {
                if (_split.Revenues != null)
                    return _split.Revenues.Count;
                else
                    return 0;
            }
        }

        public int NumGratuities
        {
            get
            {
                if (_split.Gratuities != null)
                    return _split.Gratuities.Count;
                else
                    return 0;
            }
        }

        public int NumServiceCharges
        {
            get
            {
                if (_split.ServiceCharges != null)
                    return _split.ServiceCharges.Count;
                else
                    return 0;
            }
        }

        public int NumTaxes
        {
            get
            {
                if (_split.Taxes != null)
                    return _split.Taxes.Count;
                else
                    return 0;
            }
        }

        public int NumberOfDiscounts
        {
            get
            {
                if (_split.Discounts != null)
                    return _split.Discounts.Count;
                else
                    return 0;
            }
        }


        public long TotalServerNetSales(int idx)
        {
            return _split.Revenues.TotalServerNetSales(idx);
        }

        public long TotalServerSales(int idx)
        {
            return _split.Revenues.TotalServerSales(idx);
        }

        public long TotalServerDiscounts(int idx)
        {
            return _split.Revenues.TotalServerDiscounts(idx);
        }


        /// <summary>
        /// Returns the member's share from ServerAmounts, which the shown code fills only when the
        /// split's tip is prorated.
        /// </summary>
        public int ServerTips(int idx)
        {
            return _split.ServerAmounts[idx];
        }

        /// <summary>
        /// Finds the first revenue whose Id equals the category id by linear search and returns
        /// that revenue's sales for the employee; an unknown category throws a general Exception
        /// with the id in the message.
        /// </summary>
        public long ServerRevenueSales(int empIdx, int inRevCatID)
        {
            RevenueSummary summary = null;
            for (int i = 0; i < _split.Revenues.Count; i++)
            {
                RevenueSummary r = _split.Revenues[i];
                if (r.Id == inRevCatID)
                {
                    summary = r;
                    break;
                }
            }

            if (summary == null)
                throw new Exception(string.Format("Could not find revenue category id {0} in revenue collection", inRevCatID));

            return summary.ServerAmounts[empIdx].Sales;
        }

        /// <summary>
        /// This and the four methods below repeat the ServerRevenueSales search and error,
        /// differing only in the field of the employee entry they return.
        /// </summary>
        public long ServerRevenueSalesNotTI(int iEmpIdx, int iRevCatID)
        {
            RevenueSummary summary = null;

            for (int i = 0; i < _split.Revenues.Count; i++)
            {
                RevenueSummary r = _split.Revenues[i];
                if (r.Id == iRevCatID)
                {
                    summary = r;
                    break;
                }
            }

            if (summary == null)
                throw new Exception(string.Format("Could not find revenue category id {0} in revenue collection", iRevCatID));

            return summary.ServerAmounts[iEmpIdx].Sales_NotTaxIncluded;
        }

        public long ServerRevenueSalesTI(int iEmpIdx, int iRevCatID)
        {
            RevenueSummary summary = null;

            for (int i = 0; i < _split.Revenues.Count; i++)
            {
                RevenueSummary r = _split.Revenues[i];
                if (r.Id == iRevCatID)
                {
                    summary = r;
                    break;
                }
            }

            if (summary == null)
                throw new Exception(string.Format("Could not find revenue category id {0} in revenue collection", iRevCatID));

            return summary.ServerAmounts[iEmpIdx].Sales_TaxIncluded;
        }

        public long ServerRevenueDiscounts(int iEmpIdx, int iRevCatID)
        {
            RevenueSummary summary = null;

            for (int i = 0; i < _split.Revenues.Count; i++)
            {
                RevenueSummary r = _split.Revenues[i];
                if (r.Id == iRevCatID)
                {
                    summary = r;
                    break;
                }
            }

            if (summary == null)
                throw new Exception(string.Format("Could not find revenue category id {0} in revenue collection", iRevCatID));

            return summary.ServerAmounts[iEmpIdx].Discount;
        }

        public long ServerRevenueDiscountsNotTI(int iEmpIdx, int iRevCatID)
        {
            RevenueSummary summary = null;

            for (int i = 0; i < _split.Revenues.Count; i++)
            {
                RevenueSummary r = _split.Revenues[i];
                if (r.Id == iRevCatID)
                {
                    summary = r;
                    break;
                }
            }

            if (summary == null)
                throw new Exception(string.Format("Could not find revenue category id {0} in revenue collection", iRevCatID));

            return summary.ServerAmounts[iEmpIdx].Discount_NotTaxIncluded;
        }

        public long ServerRevenueDiscountsTI(int iEmpIdx, int iRevCatID)
        {
            RevenueSummary summary = null;

            for (int i = 0; i < _split.Revenues.Count; i++)
            {
                RevenueSummary r = _split.Revenues[i];
                if (r.Id == iRevCatID)
                {
                    summary = r;
                    break;
                }
            }

            if (summary == null)
                throw new Exception(string.Format("Could not find revenue category id {0} in revenue collection", iRevCatID));

            return summary.ServerAmounts[iEmpIdx].Discount_TaxIncluded;
        }
    }

    /// <summary>
    /// One tender's slice of the order: its collections hold this tender's revenues, taxes,
    /// gratuities, service charges and discounts, and ServerAmounts holds each team member's share
    /// of its tip.
    /// </summary>
    public class Split
    {
        public long TotalSalesAmount;
        /// <summary>
        /// Per-member tip shares set by SetupTeamProration, indexed like the server indexes used
        /// across FinancialSummary.
        /// </summary>
        public int[] ServerAmounts;

        public FinancialMatrix FinancialMatrix { get; private set; }

        public int PaymentIndex { get; set; }
        public Payment Tender { get; set; }

        /// <summary>
        /// REGULAR REVENUE TAXES
        /// </summary>
        public FinancialCollection<FinancialBase> RevenueTaxes { get; set; }

        /// <summary>
        /// TAX INCLUDED REVENUE TAXES
        /// </summary>
        public FinancialCollection<FinancialBase> RevenueTaxesTI { get; set; }
        public FinancialCollection<FinancialBase> GratuityTaxes { get; set; }
        public FinancialCollection<FinancialBase> ServiceChargeTaxes { get; set; }

        public RevenueSummaryCollection Revenues;
        public TaxFinancialCollection Taxes;
        public GratuityServiceChargeCollection Gratuities;
        public GratuityServiceChargeCollection ServiceCharges;
        public FinancialCollection<FinancialBase> EmpTipGrats;
        public FinancialCollection<FinancialBase> Discounts;

        /// <summary>
        /// This constructor leaves FinancialMatrix null; the two below leave PaymentIndex at 0.
        /// </summary>
        public Split(Payment tender, int paymentIndex)
        {
            PaymentIndex = paymentIndex;
            Tender = tender;
        }

        public Split(FinancialMatrix financialMatrix)
        {
            FinancialMatrix = financialMatrix;
        }

        public Split(FinancialMatrix financialMatrix, Payment tender)
            : this(financialMatrix)
        {
            Tender = tender;
        }

        /// <summary>
        /// Requires Tender to be set; the single-argument FinancialMatrix constructor does not set
        /// it.
        /// </summary>
        public bool IsRestricted
        {
            get
            {
                return this.Tender.IsRestricted;
            }
        }

        public bool IgnoreSplit { get; set; }

        public long PaymentCollectionsSum
        {
            get
            {
                // Net revenue plus gratuities, service charges, taxes and RoundAmount; for
                // example, sales 1000, discount 100, gratuities 150, no charges, tax 72 and
                // RoundAmount 1 give 900 + 150 + 0 + 72 + 1 = 1123. All four collections must be
                // non-null.
                long revenue = (from r in Revenues select r.Sales - r.Discount).Sum();
                long grats = (from g in Gratuities select g.Amount).Sum();
                long charges = (from s in ServiceCharges select s.Amount).Sum();

                long taxes = (from t in Taxes select t.Amount).Sum();

                return (revenue + grats + charges + taxes + this.RoundAmount);
            }
        }

        public int PaymentLessOvertender { get; set; }
        public int RoundAmount { get; set; }

        /// <summary>
        /// Gives each member an equal 1/empCount share of the tip and every collection; an empCount
        /// of 0 gives no shares.
        /// </summary>
        public void ProrateTeamMembers(int empCount)
        {
            // One factor is shared by the tip and all collections so each uses the same ratio, 1/3
            // for three members; Discounts is optional here while the other four collections must
            // be set.
            double factor = 1.0 / empCount;
            SetupTeamProration(empCount, factor);
            Revenues.SetupTeamProration(empCount, factor);
            Taxes.SetupTeamProration(empCount, factor);
            Gratuities.SetupTeamProration(empCount, factor);
            ServiceCharges.SetupTeamProration(empCount, factor);
            if (Discounts != null)
            {
                Discounts.SetupTeamProration(empCount, factor);
            }
        }

        protected void SetupTeamProration(int empCount, double factor)
        {
            // Each member first gets the tip scaled by factor, then the rounding remainder is
            // handed out one step at a time from the first member, passing over the members again
            // if needed, so the shares add back to the full tip. Example: tip 100 over 3 members
            // with Scale giving 33 each leaves adjustment 1, and with a step of 1 the shares
            // become 34, 33, 33.
            List<int> tipProration = new List<int>(empCount);
            for (int i = 0; i < empCount; i++)
            {
                tipProration.Add(this.Tender.TipAmount.Scale(factor));
            }
            int adjustment = this.Tender.TipAmount - tipProration.Sum();
            // With no members there is nowhere to put the remainder, so ServerAmounts ends up an
            // empty array.
            if (adjustment != 0 && empCount > 0)
            {
                int sign = adjustment.AdjustmentSign();
                while (adjustment != 0)
                {
                    for (int i = 0; i < tipProration.Count && adjustment != 0; i++)
                    {
                        tipProration[i] += sign;
                        adjustment -= sign;
                    }
                }

            }
            this.ServerAmounts = tipProration.ToArray();

        }
    }
}
