/*
 * Carries a gateway id, an industry type and key-value settings. The constructor starts
 * Configuration as an empty list, not null.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class PaymentProcessingDto
    {
        public string GatewayId { get; set; }
        public string IndustryType { get; set; }
        public List<KeyValuePair<string, string>> Configuration { get; set; }

        public PaymentProcessingDto()
        {
            Configuration = new List<KeyValuePair<string, string>>();
        }
    }
}
