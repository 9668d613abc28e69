/*
 * Lists the kinds of change, Add, Edit or Delete, numbered from 1.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public enum ChangeAction
    {
        Add = 1,
        Edit = 2,
        Delete = 3,
    }
}
