/*
 * Writes the payments part of an order receipt into the shared receipt buffer, unless receipt type
 * 3 is being printed for an unclosed order with option 260 set. It prints the breakage, then one
 * entry per payment, then the change. Each entry's detail lines depend on the tender class and,
 * for loyalty and other tenders, on the verification code. A closed order can then repeat the
 * order total from the calculator. An open order instead gets the tendered amount, the remaining
 * balance, a message chosen by the balance's sign, and closing text.
 */
using System;
using System.Text;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;
using Enum = System.Enum;
using TenderClass = DalveRio.Pos.Terminal.Transactions.Financial.TenderClass;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections
{
    /// <summary>
    /// Writes the payments block: breakage, one entry per payment with tender-specific detail
    /// lines, change, and either a closed-order total or an open-order balance.
    /// </summary>
    public class OrderReceiptTenders : OrderReceiptSection
    {
        /// <summary>
        /// Used only after the payments are printed: for the order total (subtotal kind 1) on
        /// closed orders and for the remaining balance on open ones.
        /// </summary>
        private readonly OrderCalculator _orderCalculator;

        public OrderReceiptTenders(Order order, StringBuilder receipt, Configuration.ITerminalConfigurationProvider configurationProvider, Configuration.ITerminalIntlText intlText,
            TerminalInstanceAttributes terminalAttributes, OrderCalculator orderCalculator) : base(order, receipt, configurationProvider, intlText, terminalAttributes)
        {
            _orderCalculator = orderCalculator;
        }

        public override void Generate()
        {
            string balText = null;
            // Fetched before the early return but used only as the last line of the open-order
            // path.
            string nonFiscReceipt = IntlText.GetText(5032, Language);
            // Nothing is written for receipt type 3 on an order that is not closed when option 260
            // is set.
            if (Order.Status != OrderStatus.Closed && ConfigurationProvider.GetTerminalOption(TerminalAttributes, 260) && 3 == ReceiptTypeId)
                return;

            // Written only after the early-exit check, so a suppressed receipt adds nothing to the
            // buffer, not even this blank line.
            Receipt.AppendLine();

            // The loop below enumerates Order.Payments only when the collection is present.
            if (Order.Payments != null && Order.Payments.TotalBreakage > 0)
                AddRowWith2ItemsLeftAndRight(IntlText.GetText(6003, Language), MoneyTools.ToMoney(Order.Payments.TotalBreakage, TerminalAttributes.CurrencyDivisor), 1);

            if (Order.Payments != null)
            foreach (Payment payment in Order.Payments)
            {
                // Every branch starts with the same name and amount row; what follows it depends
                // on the tender class, and for loyalty and the default class on the verification
                // code too.
                switch (payment.PaymentType)
                {
                    case TenderClass.GiftCard:
                        AddRowWith2ItemsLeftAndRight(payment.Name, MoneyTools.ToMoney(payment.PaymentAmount, TerminalAttributes.CurrencyDivisor), 1);

                        // The card number line is skipped when the masked number is null or empty,
                        // but the remaining balance line below always prints for a gift card.
                        if (!string.IsNullOrEmpty(payment.GiftCardData.MaskedCardNumber))
                            Receipt.AppendLine($" {payment.GiftCardData.MaskedCardNumber}");

                        // This label is fixed English text and is not localized.
                        Receipt.AppendLine($" Remaining Balance: {MoneyTools.ToMoney(payment.RemainingBalance, TerminalAttributes.CurrencyDivisor)}");
                        break;

                    case TenderClass.ResortCard:
                        AddRowWith2ItemsLeftAndRight(payment.Name, MoneyTools.ToMoney(payment.PaymentAmount, TerminalAttributes.CurrencyDivisor), 1);
                        // Only the customer id is masked; the transaction id and the customer name
                        // print as stored, and a blank line closes the resort card entry.
                        Receipt.AppendLine($"  ID: {payment.ResortCardData.CustomerId.Mask(MaskType.Id)}");
                        Receipt.AppendLine($"  Ref #: {payment.ResortCardData.TransactionId}");
                        Receipt.AppendLine($"  Name: {payment.ResortCardData.CustomerName}");
                        Receipt.AppendLine();
                        break;

                    case TenderClass.Room:
                        AddRowWith2ItemsLeftAndRight(payment.Name, MoneyTools.ToMoney(payment.PaymentAmount, TerminalAttributes.CurrencyDivisor), 1);
                        // Room number and account name share one indented line under the amount
                        // row.
                        Receipt.AppendLine($"  {payment.RoomNumber} {payment.AccountName}");
                        break;

                    case TenderClass.Loyalty:
                        switch (payment.VerificationCodeId)
                        {
                            // Loyalty verification codes 240 and 239 both print the account line;
                            // only 240 also prints the voucher id first.
                            case 240:
                                AddRowWith2ItemsLeftAndRight(payment.Name, MoneyTools.ToMoney(payment.PaymentAmount, TerminalAttributes.CurrencyDivisor), 1);
                                Receipt.AppendLine($"{payment.LoyaltyData.VoucherId}");
                                Receipt.AppendLine($"  {payment.AccountNumber} - {payment.AccountName}");
                                break;
                            case 239:
                                AddRowWith2ItemsLeftAndRight(payment.Name, MoneyTools.ToMoney(payment.PaymentAmount, TerminalAttributes.CurrencyDivisor), 1);
                                Receipt.AppendLine($"  {payment.AccountNumber} - {payment.AccountName}");
                                break;
                            default:
                                AddRowWith2ItemsLeftAndRight(payment.Name, MoneyTools.ToMoney(payment.PaymentAmount, TerminalAttributes.CurrencyDivisor), 1);

                                // For loyalty payments with any other code, a card line follows
                                // only when the payment is a credit card and its masked number is
                                // not null or empty.
                                if (payment.IsCreditCard && !string.IsNullOrEmpty(payment.MaskedCreditCardNumber))
                                    WriteRcptData(payment.MaskedCreditCardNumber);
                                break;
                        }
                        break;

                    default:
                        switch (payment.VerificationCodeId)
                        {
                            // Codes 145 and 147 share the amount row; 145 adds the vendor
                            // transaction id beside the masked merchant store code, 147 adds only
                            // the id.
                            case 145:
                            case 147:
                                AddRowWith2ItemsLeftAndRight(payment.Name, MoneyTools.ToMoney(payment.PaymentAmount, TerminalAttributes.CurrencyDivisor), 1);
                                // The code is tested again inside the shared case so that both
                                // codes print the amount row exactly once before their different
                                // detail lines.
                                if (payment.VerificationCodeId == 145)
                                    AddRowWith2ItemsLeftAndRight(payment.VendorTransactionId, payment.WalletData.MaskedMerchantStoreCode, 1);
                                else
                                    Receipt.AppendLine($"  {payment.VendorTransactionId}");
                                break;
                            default:
                                AddRowWith2ItemsLeftAndRight(payment.Name, MoneyTools.ToMoney(payment.PaymentAmount, TerminalAttributes.CurrencyDivisor), 1);

                                // The same card line rule as in the loyalty default case applies
                                // to every other tender class.
                                if (payment.IsCreditCard && !string.IsNullOrEmpty(payment.MaskedCreditCardNumber))
                                    WriteRcptData(payment.MaskedCreditCardNumber);
                                break;
                        }
                        break;
                }

            }

            // Change prints only when it is positive; a null payment collection skips it just as
            // it skips the breakage line.
            if (Order.Payments != null && Order.Payments.TotalChange > 0)
                AddRowWith2ItemsLeftAndRight(IntlText.GetText(6002, Language), MoneyTools.ToMoney(Order.Payments.TotalChange, TerminalAttributes.CurrencyDivisor), 1);

            if (Order.Status == OrderStatus.Closed)
            {
                // Option 8 prints the order total again below the payments of a closed order.
                if (ConfigurationProvider.GetTerminalOption(TerminalAttributes, 8))
                {
                    // Subtotal kind 1 is the same total that closes the subtotal section. Here the
                    // padding covers the amount plus one trailing space.
                    WriteRcptData($"{IntlText.GetText(5016, Language)} {$"{MoneyTools.ToMoney(_orderCalculator.GetSubtotAmount(Order, 1), TerminalAttributes.CurrencyDivisor)} ".PadLeft(12)}", Justification.Right, 1, 1);
                }
            }
            else
            {
                // This value is read but not printed.
                long preAuthAmount = Order.set_SUBTOT_preauth_total_amt;
                // The tendered amount is read directly from the order rather than asked of the
                // calculator.
                long tenderAmount = Order.set_SUBTOT_tender_amt;

                // Only the amount string is padded to 12 characters here, with no trailing space.
                WriteRcptData($"{IntlText.GetText(5074, Language)} {MoneyTools.ToMoney(tenderAmount, TerminalAttributes.CurrencyDivisor).PadLeft(12)}", Justification.Right);

                // The sign of the remaining balance picks the balance text: zero, positive or
                // negative each have their own message.
                long tipAmount = _orderCalculator.GetRemainingBalance(Order, true);

                // The printed balance is the same value whose sign picks the message below.
                WriteRcptData($"{IntlText.GetText(5075, Language)} {MoneyTools.ToMoney(tipAmount, TerminalAttributes.CurrencyDivisor).PadLeft(12)}", Justification.Right);

                // Exactly one of the three checks matches any value. For example, a balance of 500
                // selects text 5077, -200 selects 5078, and 0 selects 5076.
                if (tipAmount == 0)
                    balText = IntlText.GetText(5076, Language);

                if (tipAmount > 0)
                    balText = IntlText.GetText(5077, Language);

                if (tipAmount < 0)
                    balText = IntlText.GetText(5078, Language);

                // Because the three sign checks cover every value, balText is always set by this
                // point on the open-order path.
                WriteRcptData(balText, Justification.Left, 1, 1);

                // Open orders end with the same text that heads the subtotal block.
                WriteRcptData(nonFiscReceipt, Justification.Left, 1, 1);
            }
        }
    }
}
