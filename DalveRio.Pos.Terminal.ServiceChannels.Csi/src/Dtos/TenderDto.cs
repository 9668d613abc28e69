/*
 * Describes a tender type with verification, franking and overtender codes; receipt and tip
 * options; currency precision and rate; card code; tax codes; destination property; adapter; and
 * linked discount.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class TenderDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int VerificationCode { get; set; }

        public int FrankingCode { get; set; }

        public int OvertenderCode { get; set; }
        public bool  IsTipPrompt { get; set; }
        public short NumberOfPrintReceipts { get; set; }
        public bool IsAutoRemoveTax { get; set; }
        public bool IsCompTender { get; set; }
        public short CurrencyDecimalPlaces { get; set; }
        /// <summary>
        /// CurrencyRate is a double while CurrencyDecimalPlaces is a short, and no conversion or
        /// rounding happens here.
        /// </summary>
        public double CurrencyRate { get; set; }
        public string CardCode { get; set; }

        public string PrimaryTaxCode { get; set; }
        public string SecondaryTaxCode { get; set; }

        public string DestinationProperty { get; set; }
        public short AdapterId { get; set; }
        public int DiscountId { get; set; }
    }
}
