/*
 * Declares a Payment subclass that adds no members of its own.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class PaymentGiftCard : Payment
    {
        public PaymentGiftCard()
        {
        }
    }
}
