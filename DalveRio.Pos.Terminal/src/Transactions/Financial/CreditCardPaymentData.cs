/*
 * Carries one card payment's details as plain properties, with no behaviour of its own: masked
 * number, expiration, token, authorization and card codes, amounts, entry and verification modes,
 * and transaction and reconciliation ids.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class CreditCardPaymentData
    {
        public string MaskedCardNumber { get; set; }

        public string AuthorizationAccountName { get; set; }

        public ExpirationDate ExpirationDate { get; set; }

        public string SecurityToken { get; set; }

        public string AuthorizationCode { get; set; }

        public string CardCode { get; set; }

        /// <summary>
        /// Tender and tip amounts arrive as strings inside AuthorizationAmount, not as integer
        /// minor units.
        /// </summary>
        public AuthorizationAmount AuthorizationAmount { get; set; }

        public bool FallbackSwipe { get; set; }

        public int TransactionId { get; set; }

        public string TransactionState { get; set; }

        public string FollowOnData { get; set; }

        public int ReconciliationId { get; set; }

        public string VerificationMode { get; set; }

        public string EntryMode { get; set; }

        public bool SaleFlag { get; set; }
    }
}
