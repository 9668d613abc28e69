/*
 * Request and response shapes for a fiscal check number. The request names the check id type,
 * terminal and profit center. The response returns an optional prefix, a sequence number and a
 * zero-padding width, which ToString combines into the printable number. The acknowledgement
 * request adds a sequence number to the request fields.
 */
namespace DalveRio.Pos.Terminal.Transactions
{
    using Configuration;

    public class FiscalNumberRequest : LsrTransactionProviderResponse
    {
        public AdditionalCheckIdType CheckIdType { get; set; }
        public int TerminalId { get; set; }
        public int ProfitCenterId { get; set; }
    }

    public class FiscalNumberResponse : LsrTransactionProviderResponse
    {
        public string Prefix { get; set; }
        public long SequenceNumber { get; set; }
        public byte Padding { get; set; }

        public override string ToString()
        {
            // To maintain the Zero (0) Padding of the numeric sequence number
            var sequenceTemplate = "{0:D" + Padding + "}";

            // Whitespace-only prefixes count as absent. With Padding 6 and SequenceNumber 42, this
            // yields "A-000042" for prefix "A" and "000042" without one; Padding 0 gives "42", and
            // numbers longer than the width are never cut.
            if (!string.IsNullOrWhiteSpace(Prefix))
            {
                sequenceTemplate = "{0}-{1:D" + Padding + "}";                
                return string.Format(sequenceTemplate, Prefix, SequenceNumber);
            }
            
            return string.Format(sequenceTemplate, SequenceNumber);
        }     
    }

    public class AckFiscalNumberRequest : FiscalNumberRequest
    {
        public long SequenceNumber { get; set; }
    }
}
