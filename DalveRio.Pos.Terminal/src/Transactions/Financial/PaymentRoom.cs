/*
 * Declares a Payment subclass with only an empty parameterless constructor.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class PaymentRoom : Payment
    {
        public PaymentRoom()
        {
        }
    }
}
