namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Error codes of configuration exceptions that name the kind of configuration object; the
    /// numbers are the configuration object types of the configuration services.
    /// </summary>
    public static class ConfigurationAttributeTypes
    {
        public const int MealPeriod = 16;
        public const int Item = 19;
        public const int Tender = 33;
        public const int Discount = 58;
    }
}
