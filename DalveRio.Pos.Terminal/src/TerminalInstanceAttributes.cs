/*
 * Carries a terminal's identity, its enterprise, division and store placement, its current session
 * values, its currency settings and a set of feature flags. The constructor supplies defaults for
 * language, currency divisor and galley. Assigning CurrencyDivisor keeps DecimalDigits in step
 * with it. Set86ProfitCenter reads terminal options through the provider and records which profit
 * center 86 status applies to, so IcdGroupId and CurrentProfitCenterId should be set before it is
 * called.
 */
using System;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal
{
    public class TerminalInstanceAttributes
    {
        private int _currencyDivisor;
        private int _decimalDigits;

        /// <summary>
        /// The defaults are the single language "en-us", language id 1, divisor 100 (so
        /// DecimalDigits is 2) and galley 1. The divisor is assigned through the property so that
        /// DecimalDigits is set too.
        /// </summary>
        public TerminalInstanceAttributes()
        {
            Languages = new[] { "en-us" };
            CurrentLanguageId = 1;
            CurrencyDivisor = 100;
            IcdGalleyId = 1;
            Settings = new SystemSettings();
        }

        public override string ToString()
        {
            // For example, enterprise 1, division 2, store 3 and terminal 4 give "[1,2,3]:Terminal
            // 4".
            return $"[{EnterpriseId},{DivisionId},{StoreId}]:Terminal {TerminalId}";
        }

        public Guid? RegistrationId { get; set; }

        public int TerminalId { get; set; }

        public int TerminalGroupId { get; set; }

        public int TerminalOptionGroupId { get; set; }

        public int CurrentProfitCenterId { get; set; }

        /// <summary>
        /// Only Set86ProfitCenter assigns this; it stays 0 until that method runs.
        /// </summary>
        public int X86ProfitCenterId { get; private set; }

        public void Set86ProfitCenter(ITerminalConfigurationProvider provider)
        {
            // If ICD is enabled and ICD Group used for 86'ing, set 86 group ID to tracked group or -1
            if (provider.GetTerminalOption(this, TerminalOptionValue.TO_290_IcdEnabled)
                && provider.GetTerminalOption(this, TerminalOptionValue.TO_291_IcdAnyProfitCenterForGroup)
                && provider.GetTerminalOption(this, TerminalOptionValue.TO_1314_IcdUseTrackedGroupTo86))
                {
                // Applies only when all three ICD options are on. For example, group 12 gives 12,
                // and group 0 gives -1.
                X86ProfitCenterId = IcdGroupId == 0 ? -1 : IcdGroupId;
                return;
                }

            // Non ICD store level Kitchen Status
            X86ProfitCenterId = provider.GetTerminalOption(this, TerminalOptionValue.TO_530_86_Store_Level) ? 0 : CurrentProfitCenterId;
        }

        public int CurrentMealPeriodId { get; set; }
        
        public int CurrentEmployeeId { get; set; }
        
        public string CurrentEmployeeLanguage { get; set; }

        public int CurrentLanguageId { get; set; }

        public int EnterpriseId { get; set; }

        public int DivisionId { get; set; }

        public int StoreId { get; set; }

        /// <summary>
        /// DecimalDigits is the truncated base-10 logarithm of the divisor: 100 gives 2, 1000 gives
        /// 3, 1 gives 0. A divisor that is not a power of ten, such as 50, gives 1.
        /// </summary>
        public int CurrencyDivisor
        {
            get { return _currencyDivisor; }
            set
                {
                _currencyDivisor = value;
                _decimalDigits = (int) Math.Log10(value);
                }
        }

        public int DecimalDigits => _decimalDigits;

        public string[] Languages { get; set; }

        public SystemSettings Settings { get; set; }

        public string StoreAuthCode { get; set; }

        public string ApiServer { get; set; }

        public bool UseSsl { get; set; }

        public string StoreCredentialUsername { get; set; }

        public string StoreCredenitalPassword { get; set; }

        public string TimeZoneStandardName { get; set; }

        public int IcdGalleyId { get; set; }

        public int IcdGroupId { get; set; }

    }

    /// <summary>
    /// Storage container for boolean values 
    /// that can be thought of as flags controlling/indicating features.
    /// </summary>
    public class SystemSettings
    {
        public bool IsVatEnabled { get; set; }
        public bool IsHgpLoyaltyEnabled { get; set; }
        public bool IsInclusiveGratuityEnabled { get; set; }
        public bool IsCasinoManagementEnabled { get; set; }
        public bool IsFoodServiceLoyaltyEnabled { get; set; }
    }
}
