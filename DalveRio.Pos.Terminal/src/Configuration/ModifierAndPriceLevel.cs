/*
 * Gives a modifier's price at one price level.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class ModifierAndPriceLevel
    {
        #region Properties
        public int ModifierId { get; set; }
        public int PriceLevelId { get; set; }
        public int Price { get; set; }
        #endregion
    }
}
