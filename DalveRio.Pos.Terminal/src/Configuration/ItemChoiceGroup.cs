/*
 * Places a choice group on an item at a sequence position, together with a linked choice group id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class ItemChoiceGroup
    {
        #region Properties
        public int ItemId { get; set; }
        public int ChoiceGroupId { get; set; }
        public int Sequence { get; set; }
        public int LinkedChoiceGroupId { get; set; }
        #endregion
    }
}
