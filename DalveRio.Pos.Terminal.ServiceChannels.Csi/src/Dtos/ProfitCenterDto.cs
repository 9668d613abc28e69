/*
 * Carries a profit center's id, name, abbreviations, five check header lines, five check footer
 * lines, source property and payment processing settings. It also formats itself for display.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class ProfitCenterDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// PaymentProcessingId and PaymentProcessing are set separately, and nothing here keeps the
        /// two consistent.
        /// </summary>
        public int PaymentProcessingId { get; set; }
        public PaymentProcessingDto PaymentProcessing { get;set; }
        public string Abbreviation1 { get; set; }
        public string Abbreviation2 { get; set; }
        public string CheckFooterLine1 { get; set; }
        public string CheckFooterLine2 { get; set; }
        public string CheckFooterLine3 { get; set; }
        public string CheckFooterLine4 { get; set; }
        public string CheckFooterLine5 { get; set; }
        public string CheckHeaderLine1 { get; set; }
        public string CheckHeaderLine2 { get; set; }
        public string CheckHeaderLine3 { get; set; }
        public string CheckHeaderLine4 { get; set; }
        public string CheckHeaderLine5 { get; set; }
        public string SourceProperty { get; set; }

        /// <summary>
        /// Name Bar with Id 7 gives "Bar - 7". A null Name formats as empty text and gives " - 7".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1}", Name, Id);
        }
    }
}
