/*
 * A single named adapter setting; AdapterConfiguration.WriteToFile writes only its Name and Value.
 */
namespace DalveRio.Pos.Terminal
{
    public class AdapterConfigurationSetting
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string DataType { get; set; }
        public bool IsRequired { get; set; }
        public string Description { get; set; }
    }
}
