/*
 * Carries the runtime identity of a customer, enterprise, division and store, plus the store's
 * time zone, languages, and currency and date culture settings. Setting CurrencyDecimalDigits also
 * recomputes CurrencyDivisor, which keeps the two in step. ToString renders all of this on one
 * line.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    using System;

    /// <summary>
    /// Encapsulates the POS Customer, Enterprise, Division, and Store configuration at runtime.
    /// </summary>
    public class PosContext
    {
        /// <summary>
        /// Backing fields. _currencyDivisor is written only by the CurrencyDecimalDigits setter, so
        /// it stays 0 until that setter runs, including after either constructor.
        /// </summary>
        private int _currencyDecimalDigits;
        private int _currencyDivisor;

        public PosContext()
        {
        }

        public PosContext(int enterpriseId, int storeId)
        {
            EnterpriseId = enterpriseId;
            StoreId = storeId;
        }

        #region --- Properties ---

        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int EnterpriseId { get; set; }
        public string EnterpriseName { get; set; }
        public int DivisionId { get; set; }
        public string DivisionName { get; set; }
        public int StoreId { get; set; }
        public string StoreName { get; set; }
        public string StoreAuthCode { get; set; }

        public int CurrencyDecimalDigits
        {
            get { return _currencyDecimalDigits; }
            set
            {
                _currencyDecimalDigits = value;
                // Math.Pow works in double, so the result is cast back to int: 2 digits give 100,
                // 0 digits give 1, and 3 digits give 1000.
                _currencyDivisor = (int)Math.Pow(10, CurrencyDecimalDigits);
            }
        }

        /// <summary>
        /// Read-only. It returns 0 until CurrencyDecimalDigits has been assigned, so that
        /// assignment has to come before any division by this value.
        /// </summary>
        public int CurrencyDivisor
        {
            get { return _currencyDivisor; }
        }

        public string[] EnterpriseLanguages { get; set; }
        public string TimeZoneName { get; set; }
        public string CurrencyCultureName { get; set; }
        public string CurrencySymbol { get; set; }
        public string DateTimeCultureName { get; set; }

        #endregion Properties

        public override string ToString()
        {
            // A null EnterpriseLanguages prints as an empty list; other null strings format as
            // empty text through string.Format.
            return string.Format("Context [{0},{1},{2},{3}], Implied Decimals [{4}], Store TZ [{5}], Languages [{6}], Currency Symbol [{7}], Currency Culture [{8}], DateTime Culture [{9}]", CustomerId, EnterpriseId, DivisionId, StoreId, CurrencyDecimalDigits, TimeZoneName, EnterpriseLanguages == null ? "" : string.Join(",", EnterpriseLanguages), CurrencySymbol, CurrencyCultureName, DateTimeCultureName);
        }
    }
}
