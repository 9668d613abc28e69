/*
 * Names one route and ties it to a printer id and a device id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class KitchenPrinterRoute
    {
        #region --- Properties ---

        public int RouteId { get; set; }
        public int PrinterId { get; set; }
        public int DeviceId { get; set; }
        public string RouteName { get; set; }

        #endregion
    }
}
