/*
 * Describes a card type by number length, a low and high prefix range with its length, and the
 * tender it maps to.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class CardType
    {
        public int NumberLength { get; set; }
        public int PrefixHigh { get; set; }
        public int PrefixLength { get; set; }
        public int PrefixLow { get; set; }
        public int TenderId { get; set; }

        public CardType()
        {

        }
    }
}
