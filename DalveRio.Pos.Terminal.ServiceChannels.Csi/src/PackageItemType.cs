/*
 * Marks a package entry as a selection group (0) or an item (1).
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi
{
    public enum PackageItemType
    {
        SelectionGroup = 0,
        Item = 1,
    }
}
