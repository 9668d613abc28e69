using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// Enumerates the options for extra data prompts
    /// for the kiosk
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ExtraDataPrompt
    {
        /// <summary>
        /// Identifies that we do not have to prompt for extra data
        /// before we send a payment
        /// </summary>
        [EnumMember(Value = "No Prompt")]
        NoPrompt = 1,

        /// <summary>
        /// Identifies that the payment terminal should prompt
        /// for receipt data but this is not required
        /// </summary>
        Prompt = 2,

        /// <summary>
        /// Identifies that the payment terminal must prompt 
        /// for receipt data and required extra data
        /// </summary>
        [EnumMember(Value = "Prompt Required")]
        PromptRequired = 3
    }
}
