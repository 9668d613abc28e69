/*
 * StringEnumConverter makes Json.NET write these values by name, for example "Food" instead of 0.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DiscountRevenueGroups
    {
        Food = 0,
        Beverage = 1,
        Soda = 2,
        Other = 3
    }
}
