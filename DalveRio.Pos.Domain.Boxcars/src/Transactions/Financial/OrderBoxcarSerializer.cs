/*
 * Turns an Order into a single byte array by appending groups of boxcar records to one shared
 * MemoryStream. Serialize first resolves a time zone and sets HasHoldItems on the order. It then
 * calls the Create helpers in a fixed sequence, and each helper writes its records after those
 * already in the stream. The VAT and QR code groups are written only when the order calls for
 * them. The delivery and loyalty helpers write nothing when their source data is null.
 */
using System.IO;
using System.Linq;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
    /// <summary>
    /// Serializes an <see cref="Order"/> object into a set of boxcars.
    /// </summary>
    public partial class OrderBoxcarSerializer : ITransactionSerializer<Order>
    {
        /// <summary>
        /// Initial stream capacity in bytes only. Writing past it makes the MemoryStream grow its
        /// buffer rather than fail.
        /// </summary>
        private const int DefaultBoxcarCheckLength = 8750;

        /// <summary>
        /// Takes a Boxcar Serializeable object and turns it 
        /// into an Boxcar array.
        /// </summary>
        /// <remarks>
        /// Stream length is based off an estimate of enough memory for an argument sized
        /// receipt.  
        /// If this limit starts to be hit the Memory Stream with attempt to auto expand.
        /// </remarks>
        public byte[] Serialize(Order order)
        {
            var boxcarStream = new MemoryStream(DefaultBoxcarCheckLength);
            RegistryTimeZoneInformation timeZoneInformation;
            try
            {
                // Any exception from this lookup, such as one for an unknown or null name, is
                // swallowed. The machine's current time zone is then used, so a bad zone name
                // never stops serialization.
                timeZoneInformation = RegistryTimeZoneInformation.FromStandardName(order.TimeZoneStandardName);
            }
            catch
            {
                timeZoneInformation = RegistryTimeZoneInformation.CurrentTimeZone;
            }

            // The first held or kitchen-pending item sets HasHoldItems and ends the scan; without
            // one the flag is cleared, so a value from an earlier call does not stay set.
            order.HasHoldItems = false;
            for (int i = 0; i < order.Items.Count; i++)
            {
                var item = order.Items[i];
                // Either condition is enough. For items [plain, held, pending], the loop stops at
                // index 1 with the flag set.
                if (item.IsKitchenHeld || order.Items[i].KitchenPrintState == KitchenPrintState.Pending)
                {
                    order.HasHoldItems = true;
                    break;
                }
            }

            // Each helper appends after what earlier calls wrote, so the order of these calls
            // fixes the order of record groups in the output bytes.
            CreateCheckLevelBoxcars(order, timeZoneInformation, boxcarStream);

            CreateServerBoxcars(order, boxcarStream);

            CreateOrderRevenueBoxcars(order, boxcarStream);

            CreateTaxBoxcars(order, boxcarStream);

            CreateOrderGratuityBoxcars(order, boxcarStream);

            CreateOrderLoyaltyDataBoxcar(order, boxcarStream);

            CreateOrderItemBoxcars(order, boxcarStream);

            CreateOrderCheckLevelDiscountBoxcars(order, boxcarStream);

            CreateOrderTenderBoxcars(order, boxcarStream);

            CreateOrderTimeBoxcars(order, boxcarStream);

            // VAT records are added only in VAT mode, after the time records and before any QR
            // code records.
            if (order.IsVatMode)
                CreateOrderVatBoxcars(order, boxcarStream);

            // Only the fiscal data is passed, so the QR code helper works without access to the
            // rest of the order.
            if (order.FiscalData != null)
                CreateOrderQrCodeBoxcars(order.FiscalData, boxcarStream);

            CreateOrderReceiptBoxcars(order, boxcarStream);

            CreateOrderDeliveryInfoBoxcars(order, boxcarStream);

            // ToArray returns just the bytes written, up to the stream's length, not its whole
            // allocated capacity.
            var boxcar = boxcarStream.ToArray();
            return boxcar;
        }

        /// <summary>
        /// Each delivery field is written only if it is not null or whitespace, always with index
        /// 0. Address, pick-up time, type and cutlery go out as Unicode text, while phone and
        /// postal code go out as ANSI text.
        /// </summary>
        private static void CreateOrderDeliveryInfoBoxcars(Order order, MemoryStream boxcarStream)
        {
            if (order.DeliveryInfo != null)
            {
                var deliveryInfo = order.DeliveryInfo;

                if (!string.IsNullOrWhiteSpace(deliveryInfo.Address))
                    ORDERUNICODEDATA.Assign(deliveryInfo.Address, UnicodeTextType.DeliveryAddress, 0, boxcarStream);

                if (!string.IsNullOrWhiteSpace(deliveryInfo.Phone))
                    ORDERANSIDATA.Assign(deliveryInfo.Phone, AnsiTextType.DeliveryPhone, 0, boxcarStream);

                if (!string.IsNullOrWhiteSpace(deliveryInfo.PickUpTime))
                    ORDERUNICODEDATA.Assign(deliveryInfo.PickUpTime, UnicodeTextType.DeliveryPickUpTime, 0, boxcarStream);

                if (!string.IsNullOrWhiteSpace(deliveryInfo.PostalCode))
                    ORDERANSIDATA.Assign(deliveryInfo.PostalCode, AnsiTextType.DeliveryPostalCode, 0, boxcarStream);

                if (!string.IsNullOrWhiteSpace(deliveryInfo.Type))
                    ORDERUNICODEDATA.Assign(deliveryInfo.Type, UnicodeTextType.DeliveryType, 0, boxcarStream);

                if (!string.IsNullOrWhiteSpace(deliveryInfo.Cutlery))
                    ORDERUNICODEDATA.Assign(deliveryInfo.Cutlery, UnicodeTextType.DeliveryCutleryInfo, 0, boxcarStream);
            }

            // The guest name is checked independently of DeliveryInfo, so it is written even when
            // there is no delivery data. Because this uses IsNullOrEmpty, a whitespace-only name
            // is still written.
            if (order.GuestInfo != null)
            {
                if (!string.IsNullOrEmpty(order.GuestInfo.Name))
                    ORDERUNICODEDATA.Assign(order.GuestInfo.Name, UnicodeTextType.DeliveryCustName, 0, boxcarStream);
            }
        }

        /// <summary>
        /// When LoyaltyData is null, nothing is written. Otherwise exactly two records follow each
        /// other: the loyalty check totals, then the accrual transaction id.
        /// </summary>
        private static void CreateOrderLoyaltyDataBoxcar(Order order, MemoryStream boxcarStream)
        {
            if (order.LoyaltyData != null)
            {
                var data = new ORDERLOYALCHECK
                {
                    accrual_state = order.LoyaltyData.AccrualState,
                    accrual_status_code = order.LoyaltyData.AccrualStatusCode,
                    accrued_points = order.LoyaltyData.AccruedPoints,
                    eligible_earn_amt = order.LoyaltyData.EligibleEarningAmount,
                    eligible_redeem_amt = order.LoyaltyData.EligibleRedeemedAmount,
                    new_balance = order.LoyaltyData.NewBalance,
                    orig_balance = order.LoyaltyData.OriginalBalance,
                    redeemed_points = order.LoyaltyData.RedeemedPoints,
                    loyalty_type = order.LoyaltyData.LoyaltyType,
                    promotion_count = order.LoyaltyData.PromotionCount
                };
                data.CopyToMemoryStream(boxcarStream);
                // The accrual transaction id is carried in its own record, written directly after
                // the loyalty check record.
                var engageData = new ORDERENGAGEACCRUAL()
                {
                    engage_accrual_txn_id = order.LoyaltyData.AccrualTransactionId
                };
                engageData.CopyToMemoryStream(boxcarStream);
            }
        }
    }
}
