/*
 * Checks that a tendered order can be accepted. It first applies structural rules on servers,
 * status, item and payment counts and timestamps, then checks revenue ids and tender GUIDs, and
 * last checks that payments balance the order's totals. Each rule throws on failure, so the first
 * broken rule ends the check.
 */
using System;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class TenderedCheckValidator
    {
        /// <summary>
        /// Returns true only when every rule passes and never returns false. Checks run in the
        /// order written, so an order with no servers reports that even if its payments are also
        /// missing. Limits are at most 1500 items and 1 to 110 payments; a null item list passes
        /// and a null payment list fails.
        /// </summary>
        public bool Validate(Order order)
        {
            if (order.Servers.Count == 0)
            {
                throw new InvalidCheckOrderOperation("Missing servers on order.");
            }

            if (order.Status == OrderStatus.Open)
            {
                throw new InvalidCheckOrderOperation("Check state is open.");
            }

            if ((order.Items != null) && (order.Items.Count > 1500))
            {
                throw new InvalidCheckOrderOperation("Check cannot exceed 1,500 items.");
            }

            if ((order.Payments == null) || (order.Payments.Count == 0))
            {
                throw new InvalidCheckOrderOperation("Check must have at least 1 payment.");
            }

            if (order.Payments.Count > 110)
            {
                throw new InvalidCheckOrderOperation("Check cannot exceed 110 payments.");
            }

            if (order.OpenDateTime == DateTime.MinValue)
            {
                throw new InvalidCheckOrderOperation("Check open time cannot be empty.");
            }

            if (order.ClosedDateTime == DateTime.MinValue)
            {
                throw new InvalidCheckOrderOperation("Check closed time cannot be empty.");
            }

            // Totals are kept in long, giving the sums a 64-bit range.
            long totalRevenue = 0;
            long totalTaxes = 0;
            long totalServiceCharges = 0;
            long totalGratuities = 0;
            long totalPayment = 0;
            long totalChange = 0;
            long totalBreakage = 0;
            long totalTip = 0;

            // Gratuity and service charge totals come as whole amounts from their collections
            // rather than being summed here.
            long totalG = order.Gratuities.TotalChargeAmount;
            long totalSc = order.ServiceCharges.TotalChargeAmount;

            foreach (Revenue item in order.Revenues)
            {
                // Revenue ids must be 1 or more, and the loop throws on the first one that is not.
                if (item.Id < 1)
                {
                    throw new InvalidCheckOrderOperation("Revenue ID must be greater than 0.");
                }
                // Each revenue adds its gross less its discount, for example 1000 - 100 = 900.
                totalRevenue += item.TotalGrossRevenueAmount - item.TotalDiscountAmount;
            }

            foreach (Tax item in order.Taxes)
            {
                totalTaxes += item.TotalTaxAmount;
            }

            foreach (Payment payment in order.Payments)
            {
                if (payment.TenderGuid == Guid.Empty)
                {
                    // An empty tender GUID throws ArgumentException, a different type from the
                    // other rules, so callers catching only InvalidCheckOrderOperation will not
                    // catch it.
                    throw new ArgumentException("Tender GUID cannot be empty.");
                }
                totalPayment += payment.PaymentAmount;
                totalChange += payment.ChangeAmount;
                totalBreakage += payment.BreakageAmount;
                totalTip += payment.TipAmount;
            }

            // Payments must balance exactly, as in Order.ValidatePaymentsToFinancialCollections.
            // Example: payment 1500 = net revenue (1000 - discount 0) + tax 80 + change 200 +
            // tip 150 + gratuity 50 + service charge 20 + breakage 0 + rounding 0.
            if (totalPayment != totalRevenue + totalTaxes + totalChange + totalTip + totalG + totalSc + totalBreakage + order.SubtotalRoundAmount)
            {
                throw new InvalidCheckOrderOperation(
                    String.Format("Total payment does not equal sum of net revenues, taxes, tips, gratuities, service charges, change, breakage and rounding [{0} != {1}+{2}+{3}+{4}+{5}+{6}+{7}+{8}].",
                                   totalPayment, totalRevenue, totalTaxes, totalTip, totalG, totalSc, totalChange, totalBreakage, order.SubtotalRoundAmount));
            }

            return true;
        }
    }
}
