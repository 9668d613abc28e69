/*
 * Kinds a ClientCommand can carry; Unknown is 0, the default value.
 */
namespace DalveRio.Pos.Terminal.Clients
{
    public enum ClientCommandType
    {
        Unknown = 0,
        SendCredentials,
        Update,
        Rollback
    }
}
