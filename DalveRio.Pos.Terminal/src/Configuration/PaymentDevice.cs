/*
 * Identifies one payment device by id, name and IP address, along with a configuration name and a
 * profile id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    // Cfg_PaymentDevice
    public class PaymentDevice
    {
        #region Properties
        public string ConfigurationName { get; set; }
        public int Id { get; set; }
        public string IPAddress { get; set; }
        public string Name { get; set; }
        public int ProfileId { get; set; }
        #endregion
    }
}
