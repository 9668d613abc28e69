namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Option in a selection group, with a price adjustment.
    /// </summary>
    public class SelectionGroupItem
    {
        #region Properties

        /// <summary>
        /// Identifier of the SelectionGroupItem within the Menu.
        /// </summary>
        public int Id { get; set; }

        public int SelectionGroupId { get; set; }
        public int Sequence { get; set; }
        /// <summary>
        /// Adjustment held as a long integer amount.
        /// </summary>
        public long AdjustmentAmount { get; set; }
        #endregion
    }
}
