/*
 * Extends the store context with locale, currency, time zone, credentials, CDN and upgrade
 * settings that a terminal needs in order to run.
 */
using System;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// Detail information of the store
    /// </summary>
    public class ContextDetail : Context
    {
        /// <summary>
        /// Nothing here overrides ToString, so the inherited Context version prints only
        /// CustomerId, EnterpriseId, DivisionId and StoreId, joined by commas, and none of these
        /// detail fields.
        /// </summary>
        public String TimeZoneStandardName { get; set; }

        public String TwsUsername { get; set; }

        public String TwsPassword { get; set; }

        public String StoreAuthCode { get; set; }

        public Int32 CurrencyDecimalDigits { get; set; }

        public String DateTimeCultureName { get; set; }

        public String CurrencyCultureName { get; set; }

        public String CurrencySymbol { get; set; }

        public String TaxIdentificationNumber { get; set; }

        public String CdnUrl { get; set; }

        public DateTimeOffset DateTimeOffset { get; set; }

        public Boolean PreventUpgrade { get; set; }
    }
}
