/*
 * Pairs a configuration id with a decimal amount; the amount stays 0 when only the id is given.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial.ProportionalPayments
{
    public class BinDataObject
    {
        public BinDataObject()
        {
            // required for xml serializing
        }
        public BinDataObject(int id)
        {
            Id = id;
        }

        public BinDataObject(int id, decimal amount)
        {
            Id = id;
            Amount = amount;
        }

        public int Id { get; set; }
        public decimal Amount { get; set; }
    }
}
