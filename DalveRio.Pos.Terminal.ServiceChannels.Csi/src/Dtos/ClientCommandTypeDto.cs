/*
 * Numbers the commands in the DTO enum; UpdateCredentials (1) has no member in ClientCommandType.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public enum ClientCommandTypeDto
    {
        Unknown                         = 0,
        UpdateCredentials               = 1,
        Update                          = 2,
        Rollback                        = 3,
        Download                        = 5
    }
}
