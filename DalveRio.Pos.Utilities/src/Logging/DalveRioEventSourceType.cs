/*
 * Three event sources: ClientDevice 0, WebServer 1, AppServer 2.
 */
namespace DalveRio.Pos.Utilities.Logging
{
    public enum DalveRioEventSourceType
    {
        ClientDevice = 0,
        WebServer,
        AppServer
    }
}
