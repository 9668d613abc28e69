/*
 * Holds locale and mode settings: culture names for currency, dates and text, the currency symbol
 * and its decimal digit count, a check numbering code, and flags for VAT, inclusive gratuity,
 * loyalty, reprint counting and other modes.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class LanguageInfo
    {
        #region --- Properties ---

        public byte CheckNumberingCode { get; set; }

        public string CurrencyCultureName { get; set; }

        public string CurrencySymbol { get; set; }
        public string DateTimeCultureName { get; set; }

        public string CulutreName { get; set; }

        public bool IsVatMode { get; set; }
        public bool IsHgpMode { get; set; }
        public bool IsInclusiveGratuityMode { get; set; }
        public bool IsCasinoManagementtMode { get; set; }
        public bool IsFoodServiceLoyaltyMode { get; set; }
        public bool IsEnableReprintCheckCount { get; set; }
        public byte CurrencyDecimalDigit { get; set; }

        #endregion Properties
    }
}
