/*
 * Carries one quantity change for an item and modifier in a galley or group; the full constructor
 * sets every property and the empty one leaves defaults.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class IcdItemAdjustment
    {
        public IcdItemAdjustment()
        {

        }

        /// <summary>
        /// Arguments come in the order galley, group, item, modifier, quantity, galley-mode flag.
        /// </summary>
        public IcdItemAdjustment(int galleyId, int groupId, int itemId, int modifierId, int quantity, bool isGalleyMode)
        {
            GalleyId = galleyId;
            GroupId = groupId;
            Quantity = quantity;
            IsGalleyMode = isGalleyMode;
            ItemId = itemId;
            ModifierId = modifierId;
        }
        
        public bool IsGalleyMode { get; set; }
        public int GalleyId { get; set; }
        public int GroupId { get; set; }

        public int ItemId { get; set; }
        public int ModifierId { get; set; }
        
        public int Quantity { get; set; }
    }
}
