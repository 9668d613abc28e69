/*
 * Holds an expiration date as a format string and a date string, and account payment data as a
 * type byte, account number and name.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class ExpirationDate
    {
        public string Format { get; set; }

        public string Date { get; set; }
    }

    public class GaPaymentData
    {
        public byte TypeId { get; set; }

        public string AccountNumber { get; set; }

        public string AccountName { get; set; }
    }
}
