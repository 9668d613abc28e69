/*
 * Builds Payment objects from a verification code and copies payment fields between two existing
 * Payment objects. Create accepts the codes 0, 21 to 38, 61 to 69, 144 and 146, returns a new
 * plain Payment for each of them, and throws for any other code. Convert assigns a fixed set of
 * properties from one payment onto another.
 */
using System;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public static class PaymentFactory
    {
        /// <summary>
        /// Every accepted branch returns a new Payment, so the code only decides between a payment
        /// and an exception. For example, 25 and 146 each give a Payment, while 20, 39 and 145
        /// throw.
        /// </summary>
        public static Payment Create(int verificationCode)
        {
            if (verificationCode == 0)
            {
                return new Payment();
            }
            else if (verificationCode >= 21 && verificationCode <= 29)
            {
                return new Payment();
            }
            else if (verificationCode >= 30 && verificationCode <= 38)
            {
                return new Payment();
            }
            else if (verificationCode >= 61 && verificationCode <= 69)
            {
                return new Payment();
            }
            else if (verificationCode == 144 || verificationCode == 146)
            {
                return new Payment();
            }
            // Reached only by codes outside every range above, including all negative codes.
            throw new ArgumentOutOfRangeException(string.Format("Verification code {0} does not map to a valid tender type.", verificationCode));
        }

        /// <summary>
        /// Overwrites each listed property of to with the value from from. Properties that are not
        /// listed keep to's own values, and from is only read.
        /// </summary>
        public static void Convert(Payment from, Payment to)
        {
            to.BreakageAmount = from.BreakageAmount;
            to.ChangeAmount = from.ChangeAmount;
            to.ChangeId = from.ChangeId;
            to.CurrencyAmount = from.CurrencyAmount; ;
            to.CurrencyDecimalPrecision = from.CurrencyDecimalPrecision;
            to.CurrencyExchangeFactor = from.CurrencyExchangeFactor;
            to.CurrencyExchangeScale = from.CurrencyExchangeScale;
            to.CustomerName = from.CustomerName;
            to.DestinationProperty = from.DestinationProperty;
            to.ExtraInfo = from.ExtraInfo;
            to.ExtraInfoIndex = from.ExtraInfoIndex;
            to.IsAccountsReceivable = from.IsAccountsReceivable;
            to.IsCompTender = from.IsCompTender; 
            to.IsCreditTender = from.IsCreditTender;
            to.IsHostCapture = from.IsHostCapture;
            to.IsIRSAllocable = from.IsIRSAllocable;
            to.IsOrderReceipt = from.IsOrderReceipt;
            to.IsPostToPms = from.IsPostToPms;
            to.IsSplitTaxRemoved = from.IsSplitTaxRemoved;
            to.IsTaxInvoice = from.IsTaxInvoice;
            to.TenderGuid = from.TenderGuid;
            to.PaymentAmount = from.PaymentAmount;
            to.PmsPostSystem1 = from.PmsPostSystem1;
            to.PmsPostSystem2 = from.PmsPostSystem2;
            to.PmsPostSystem3 = from.PmsPostSystem3;
            to.PmsPostSystem4 = from.PmsPostSystem4;
            to.PmsPostSystem5 = from.PmsPostSystem5;
            to.PmsPostSystem6 = from.PmsPostSystem6;
            to.PmsPostSystem7 = from.PmsPostSystem7;
            to.PmsPostSystem8 = from.PmsPostSystem8;
            to.PmsSiteId = from.PmsSiteId;
            to.PostingAccount = from.PostingAccount;
            to.Signature = from.Signature;
            to.SourceProperty = from.SourceProperty;
            to.TenderId = from.TenderId;
            to.TipAmount = from.TipAmount;
            to.VerificationCodeId = from.VerificationCodeId;
            to.VerifyStatus = from.VerifyStatus;
        }
    }
}
