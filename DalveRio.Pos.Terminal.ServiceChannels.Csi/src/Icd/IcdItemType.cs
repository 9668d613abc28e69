/*
 * Marks an Icd entry as a menu item (0) or a modifier (1).
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public enum IcdItemType
    {
        MenuItem = 0,
        Modifier = 1
    }
}
