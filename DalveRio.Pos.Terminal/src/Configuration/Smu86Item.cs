/*
 * Pairs an item id with a profit center id; the empty constructor leaves both at 0 and the other
 * sets both.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Smu86Item holds menu item data from Menu86 table
    /// </summary>
    public class Smu86Item
    {
        #region Constructors

        public Smu86Item()
        {
        }

        public Smu86Item(int itemId, int profitCenterId)
        {
            ItemId = itemId;
            ProfitCenterId = profitCenterId;
        }

        #endregion Constructors

        #region Properties

        public int ItemId { get; set; }
        public int ProfitCenterId { get; set; }

        #endregion Properties
    }
}
