/*
 * Routes a modifier to one printer and flags whether that printer is the primary one.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class ModifierKitchenPrinter
    {
        #region Properties
        public int ModifierId { get; set; }
        public int PrinterId { get; set; }
        public bool IsPrimary { get; set; }
        #endregion
    }
}
