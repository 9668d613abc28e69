/*
 * Groups a payment's pre-authorization details, such as account type, tender class, auth amounts,
 * tip and surcharge, around the Payment they belong to. Only Id has no storage of its own.
 */
using System;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class PaymentPreAuthorization : IConfigurationObject
    {
        public Payment Payment { get; set; }

        /// <summary>
        /// Reads and writes go straight through to Payment.Id, so Payment must be set before Id is
        /// used, or a NullReferenceException is thrown.
        /// </summary>
        public int Id
        {
            get { return Payment.Id; }
            set { Payment.Id = value; }
        }

        public PaymentAccountType Type { get; set; }

        public TenderClass Class { get; set; }

        public byte VerificationCodeId { get; set; }

        public byte SeatNumber { get; set; }

        public int CurrentAuthAmount { get; set; }

        public int MaximumAuthAmount { get; set; }

        public int RemainingBalance { get; set; }

        public bool IsHostCapture { get; set; }

        public bool IsVoid { get; set; }

        public bool IsChargingPatternAuthOnly { get; set; }

        public bool IsRestrictedAutoAdjustAmount { get; set; }

        public bool IsPmsFidelio { get; set; }

        public int TpgAuthAmount { get; set; }

        public int LastAuthAmount { get; set; }

        public bool IsEmvChipAndPin { get; set; }

        public bool IsEmvMobile { get; set; }

        public int TipAmount { get; set; }

        public int SurchargeAmount { get; set; }
    }
}
