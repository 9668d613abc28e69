/*
 * Checks that OrderBoxcarSerializer turns an Order into fixed-size records of Boxcar.Size bytes
 * and reads the same order back. Every test starts from the closed check that Check builds. The
 * tests compare what was sent with what is read back: amounts, times, texts, card data, and
 * discounts with wide ids. Other tests cover texts longer than one record, the record count in the
 * header, and records of an unknown type or cut short, which the reader must get past.
 */
using System;
using System.Linq;
using DalveRio.Common.Utilities.InfoCryptUtility;
using DalveRio.Pos.Domain.Boxcars.Transactions.Financial;
using DalveRio.Pos.Terminal.Transactions.Financial;
using Xunit;

namespace DalveRio.Tests.Boxcars
{
    public class OrderBoxcarSerializerTests
    {
        /// <summary>
        /// A closed check: one item with a modifier, a special instruction and a 1.00 check
        /// discount, a tax, a gratuity, a cash payment and a swiped, signed card payment.
        /// </summary>
        private static Order Check()
        {
            // UTC times are two hours before the local times, so the round trip shows that all
            // four DateTime fields are stored separately and none is worked out from another.
            var order = new Order
            {
                OrderNumber = 42,
                ServerId = 7,
                Status = OrderStatus.Closed,
                Table = "12",
                OpenUtcDateTime = new DateTime(2024, 5, 1, 10, 0, 0),
                ClosedUtcDateTime = new DateTime(2024, 5, 1, 10, 30, 0),
                OpenDateTime = new DateTime(2024, 5, 1, 12, 0, 0),
                ClosedDateTime = new DateTime(2024, 5, 1, 12, 30, 0),
                SubtotalRoundAmount = 2,
                UniqueId = Guid.NewGuid(),
            };
            // Server 7 matches ServerId and the EmployeeId of the check discount below, so the
            // order refers to one server throughout.
            order.Servers.Add(new Server(7, "Ann", 900));
            // The revenue of 1000 less its 100 discount gives the 900 that the tax and gratuity
            // bases below are set to.
            order.Revenues.Add(new Revenue { Id = 1, RevenueAmountRegular = 1000, DiscountAmountRegular = 100 });
            order.Taxes.Add(new Tax { Id = 3, TaxAmount = 72, BasisAmount = 900 });
            order.Gratuities.Add(new Gratuity { Id = 4, Amount = 150, BasisRevenueAmount = 900 });
            order.Discounts.Add(new Discount { Id = 5, TotalAmount = 100, EmployeeId = 7 });

            // The item's discount is put under ItemLevelDiscountAmounts with id 5, which is the id
            // of the order-level discount in order.Discounts.
            var item = new OrderItem { Id = 1001, Quantity = 2, Price = 450, PriceNet = 450, Description = "Club sandwich", DiscountAmount = 100 };
            item.Modifiers.Add(new OrderItemModifier { Id = 2001, Price = 50, PriceNet = 50 });
            item.SpecialInstructions.Add(new OrderSpecialInstruction { Id = 9, Text = "No onions, toast the bread well please" });
            item.ItemLevelDiscountAmounts.Add(new ItemDiscountData(5) { Amount = 100 });
            order.Items.Add(item);

            // TenderGuid and UniqueId are new on each run, so the assertions compare them with the
            // sent values and not with constants.
            order.Payments.Add(new Payment { TenderId = 1, PaymentAmount = 500, TenderGuid = Guid.NewGuid() });
            order.Payments.Add(new Payment
            {
                TenderId = 4,
                VerificationCodeId = 11,
                PaymentAmount = 722,
                TipAmount = 100,
                TenderGuid = Guid.NewGuid(),
                CustomerName = "A CARDHOLDER",
                Signature = Enumerable.Range(0, 70).Select(b => (byte)b).ToArray(),
                CreditCardData = new CreditCardData
                {
                    CardNumber = "4111111111111111",
                    MaskedCardNumber = "XXXXXXXXXXXX1111",
                    CardExpirationDate = "1227",
                    AuthorizationCode = "A1B2C3",
                    AuthorizationTime = new DateTime(2024, 5, 1, 10, 29, 0),
                    EntryMode = PaymentCardEntryMode.MSR,
                    Track2Data = "4111111111111111=27121010000012300000",
                },
            });
            return order;
        }

        [Fact]
        public void CheckReadsBackWithItemsPaymentsCardDataAndTimes()
        {
            var serializer = new OrderBoxcarSerializer();
            var sent = Check();
            var boxcars = serializer.Serialize(sent);
            // The same serializer instance serializes and reads back, and the first test uses it
            // again for a second round trip.
            var read = serializer.DeSerialize(boxcars);

            Assert.Equal(sent.UniqueId, read.UniqueId);
            Assert.Equal("12", read.Table);
            // Comparing the four times as one array checks both their values and that none are
            // swapped.
            Assert.Equal(new[] { sent.OpenUtcDateTime, sent.ClosedUtcDateTime, sent.OpenDateTime, sent.ClosedDateTime },
                new[] { read.OpenUtcDateTime, read.ClosedUtcDateTime, read.OpenDateTime, read.ClosedDateTime });
            Assert.Equal(2, read.SubtotalRoundAmount);
            Assert.Equal("Ann", read.Servers.Single().Name);
            Assert.Equal(1000, read.Revenues.Single().RevenueAmountRegular);
            Assert.Equal(72, read.Taxes.Single().TaxAmount);
            Assert.Equal(150, read.Gratuities.Single().Amount);
            Assert.Equal(100, read.Discounts.Single().TotalAmount);

            var item = read.Items.Single();
            Assert.Equal((1001, 2, 450, "Club sandwich"), (item.Id, item.Quantity, item.Price, item.Description));
            Assert.Equal(2001, item.Modifiers.Single().Id);
            Assert.Equal("No onions, toast the bread well please", item.SpecialInstructions.Single().Text);
            // The discount was sent under ItemLevelDiscountAmounts with the check discount's id 5,
            // and it comes back under CheckLevelDiscountAmounts.
            Assert.Equal(100, item.CheckLevelDiscountAmounts.Single().Amount);

            // Comparing the two amounts as a sequence checks that the cash payment still comes
            // before the card payment.
            Assert.Equal(new[] { 500, 722 }, read.Payments.Select(p => p.PaymentAmount));
            var card = read.Payments[1];
            Assert.Equal(100, card.TipAmount);
            Assert.Equal("A CARDHOLDER", card.CustomerName);
            // 70 bytes are 18 points of 4 bytes: the last point is padded with two zeros.
            Assert.Equal(sent.Payments[1].Signature.Concat(new byte[2]), card.Signature);
            Assert.Equal(sent.Payments[1].TenderGuid, card.TenderGuid);
            Assert.Equal(("4111111111111111", "XXXXXXXXXXXX1111", "1227", "A1B2C3"),
                (card.CreditCardData.CardNumber, card.CreditCardData.MaskedCardNumber, card.CreditCardData.CardExpirationDate, card.CreditCardData.AuthorizationCode));
            Assert.Equal(sent.Payments[1].CreditCardData.Track2Data, card.CreditCardData.Track2Data);
            Assert.Equal(sent.Payments[1].CreditCardData.AuthorizationTime, card.CreditCardData.AuthorizationTime);

            // The card data is stored encrypted, and only the stored seed opens it.
            Assert.Equal(sent.Payments[1].EncryptedCardData, card.EncryptedCardData);
            // The raw record bytes, read as ASCII, must not hold the plain card number anywhere.
            Assert.DoesNotContain("4111111111111111", System.Text.Encoding.ASCII.GetString(boxcars));
            // Decrypting with the stored seed and parsing the result as CCA_DATA_V2 must give back
            // the original number in card_num.
            Assert.Equal("4111111111111111", new CCA_DATA_V2(InfoCrypt.DecryptWithSeed(card.EncryptedCardData, card.EncryptionSeed)).card_num);

            // An item discount with an id above 255 keeps the employee who gave it.
            sent.Items[0].EmployeeId = 7;
            // Id 300 does not fit in one byte. EmployeeId 9 differs from the item's 7, so the
            // assertion can only pass if the 9 comes from this discount and not from the item.
            sent.Items[0].Discounts.Add(new Discount { Id = 300, EmployeeId = 9, TotalAmount = 50 });
            sent.Items[0].ItemLevelDiscountAmounts.Add(new ItemDiscountData(300) { Amount = 50 });
            read = serializer.DeSerialize(serializer.Serialize(sent));
            Assert.Equal(9, read.Items.Single().ItemLevelDiscountAmounts.Single(d => d.DiscountId == 300).EmployeeId);
        }

        [Fact]
        public void TextsLongerThanARecordSpanRecordsAndJoinBack()
        {
            var serializer = new OrderBoxcarSerializer();
            var sent = Check();
            // Each of these texts is longer than one record can hold, and the address and guest
            // name contain non-ASCII letters, so they must be split across records and joined back
            // without losing characters.
            sent.Table = "Terrace, the long table by the fountain";
            sent.IsTableCheckLabel = true;
            sent.DeliveryInfo = new OrderDeliveryInfo { Address = "Rua das Flores 123, 4º andar, São Paulo", Phone = "+55 11 5555 0100" };
            sent.GuestInfo = new GuestInfo { Id = "G-77", Name = "Maria Conceição dos Santos Oliveira" };

            var read = serializer.DeSerialize(serializer.Serialize(sent));

            Assert.Equal(sent.Table, read.Table);
            Assert.True(read.IsTableCheckLabel);
            Assert.Equal(sent.DeliveryInfo.Address, read.DeliveryInfo.Address);
            Assert.Equal(sent.DeliveryInfo.Phone, read.DeliveryInfo.Phone);
            Assert.Equal(("G-77", sent.GuestInfo.Name), (read.GuestInfo.Id, read.GuestInfo.Name));
        }

        [Fact]
        public void HeaderCountsTheRecordsThatFollow()
        {
            // The first 4 bytes are an Int32 record count, and the records follow it with nothing
            // after them.
            var boxcars = new OrderBoxcarSerializer().GenerateLsrBoxcarsWithHeader(Check());

            var count = BitConverter.ToInt32(boxcars, 0);
            Assert.Equal(4 + count * Boxcar.Size, boxcars.Length);
            // The full check needs more than 40 records, so the count cannot pass by luck with a
            // small value.
            Assert.True(count > 40);
        }

        [Fact]
        public void UnknownRecordsAreSkippedAndATruncatedTailIgnored()
        {
            var serializer = new OrderBoxcarSerializer();
            var boxcars = serializer.Serialize(Check());
            // First byte 200 gives a record type that the serializer does not know, with all other
            // bytes zero.
            var unknown = new byte[Boxcar.Size];
            unknown[0] = 200;
            // The stream is the first record, then the unknown record, then the remaining records,
            // then Boxcar.Size - 1 bytes of the first record as a tail too short to be one record.
            var stream = boxcars.Take(Boxcar.Size).Concat(unknown).Concat(boxcars.Skip(Boxcar.Size)).Concat(boxcars.Take(Boxcar.Size - 1)).ToArray();

            var read = serializer.DeSerialize(stream);

            // The order number and both payments, including the card number, are still read, so
            // skipping the unknown record does not shift the records after it.
            Assert.Equal(42, read.OrderNumber);
            Assert.Equal(2, read.Payments.Count);
            Assert.Equal("4111111111111111", read.Payments[1].CreditCardData.CardNumber);
            // A stream holding only part of one record is read as an order with no items, rather
            // than failing.
            Assert.Empty(serializer.DeSerialize(boxcars.Take(Boxcar.Size - 1).ToArray()).Items);
        }
    }
}
