/*
 * Builds a closed order whose payments exactly balance its revenue, discount and tax, for the
 * financial tests to take a fresh copy of and vary.
 */
using System;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Tests.Terminal
{
    /// <summary>
    /// A closed check: revenue 10.00 less a 1.00 discount, tax 0.72, paid 5.00 and 4.72 (with a
    /// 0.28 change on the second payment).
    /// </summary>
    internal static class Checks
    {
        public static Order Closed()
        {
            var order = new Order
            {
                OrderNumber = 42,
                ProfitCenterId = 2,
                Status = OrderStatus.Closed,
                OpenDateTime = new DateTime(2024, 5, 1, 12, 0, 0),
                ClosedDateTime = new DateTime(2024, 5, 1, 12, 30, 0),
            };
            order.Servers.Add(new Server(7, "Ann", 900));
            // Amounts are in cents. Revenue 1000 less the 100 discount plus 72 tax is 972, and the
            // payments 500 + 500 less the 28 change also come to 972.
            order.Revenues.Add(new Revenue { Id = 1, RevenueAmountRegular = 1000, DiscountAmountRegular = 100 });
            order.Taxes.Add(new Tax { Id = 3, TaxAmount = 72 });
            // Each payment gets its own new TenderGuid, so the two count as separate tenders.
            order.Payments.Add(new Payment { Id = 1, PaymentAmount = 500, TenderGuid = Guid.NewGuid() });
            order.Payments.Add(new Payment { Id = 2, PaymentAmount = 500, ChangeAmount = 28, TenderGuid = Guid.NewGuid() });
            return order;
        }
    }
}
