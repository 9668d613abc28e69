using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi
{
    /// <summary>
    /// Data Transfer Object for Gratuity data.
    /// </summary>
    public class GratuityDto
    {
        /// <summary>
        /// The unique Gratuity Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// The Gratuity Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Is Service Charge
        /// </summary>
        public bool IsServiceCharge { get; set; }
        /// <summary>
        /// Recipient of the Gratuity
        /// </summary>
        [JsonConverter (typeof(StringEnumConverter))]
        public RecipientType Recipient { get; set; }
        /// <summary>
        /// If the recipient type is specific employee, then this holds the Employee Id
        /// </summary>
        public int RecipientEmployeeId { get; set; }
        /// <summary>
        /// Fixed amount for the gratuity.
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// Cover Amount for the gratuity
        /// </summary>
        public decimal CoverAmount { get; set; }
        /// <summary>
        /// A percentage amount to apply to a check or item total.
        /// </summary>
        public float Percent { get; set; }
        /// <summary>
        /// Category Id
        /// </summary>
        public int CategoryId { get; set; }
    }
}
