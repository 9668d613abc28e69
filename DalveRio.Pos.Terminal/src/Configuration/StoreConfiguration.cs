namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Store settings. Money amounts elsewhere are scaled by CurrencyDivisor.
    /// </summary>
    public class StoreConfiguration
    {
        public int CustomerId { get; set; }

        public int EnterpriseId { get; set; }
        public string EnterpriseName { get; set; }
      
        public int DivisionId { get; set; }
        public string DivisionName { get; set; }

        public int StoreId { get; set; }
        public string StoreName { get; set; }
        public string Description { get; set; }

        public System.Guid ContextId { get; set; }
        public int TenantId { get; set; }

        public string TimeZoneStandardName { get; set; }

        private int _impliedDecimals;
        public int ImpliedDecimals
        {
            get { return _impliedDecimals; }
            // Setting this also sets CurrencyDivisor to 10^value. Example: 2 gives 100. A value of
            // 10 or more overflows int.
            set 
            {
                _impliedDecimals = value;
                // The divisor only changes through ImpliedDecimals, so it stays equal to
                // 10^ImpliedDecimals.
                CurrencyDivisor = (int)System.Math.Pow(10, value); // Set the currency divisor at the same time. This is NOT threadsafe but since the store is set and forget I don't think it is an issue.
            }
        }

        /// <summary>
        /// In simple terms - this is how many pennies are in a dollar.
        /// </summary>
        public int CurrencyDivisor { get; private set; } = 1;

        public string PrimaryLanguage { get; set; }
    }
}
