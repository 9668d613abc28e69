/*
 * Extends GenericListItem with eleven boolean permission flags for a verify code. They cover
 * manual entry, signature capture, CVV, ZIP code, franking, rate, over-tender, discount, check
 * type, price level and bypass. The first six use private backing fields and the last five are
 * auto-properties, all plain get/set with no checks. The full constructor passes name and id to
 * the base, which marks the item Loaded, then assigns every flag in parameter order.
 */
using System;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects
{
    /// <summary>
    /// Summary description for VerifyCodeGenericListItem.
    /// </summary>
    [Serializable]
    public class VerifyCodeGenericListItem : GenericListItem
    {
        private bool _allowManualEntryFlag;
        private bool _allowSigCapFlag;
        private bool _allowCVVFlag;
        private bool _allowZipCodeFlag;
        private bool _allowFrankingFlag;
        private bool _allowRateFlag;

        public bool AllowManualEntryFlag
        {
            get { return _allowManualEntryFlag; }
            set { _allowManualEntryFlag = value; }
        }

        public bool AllowSigCapFlag
        {
            get{return _allowSigCapFlag;}
            set{_allowSigCapFlag = value;}
        }

        public bool AllowCVVFlag
        {
            get { return _allowCVVFlag; }
            set { _allowCVVFlag = value; }
        }

        public bool AllowZipCodeFlag
        {
            get { return _allowZipCodeFlag; }
            set { _allowZipCodeFlag = value; }
        }

        public bool AllowFrankingFlag
        {
            get { return _allowFrankingFlag; }
            set { _allowFrankingFlag = value; }
        }

        public bool AllowRateFlag
        {
            get { return _allowRateFlag; }
            set { _allowRateFlag = value; }
        }

        public bool AllowOverTenderFlag { get; set; }
        public bool AllowDiscountFlag { get; set; }
        public bool AllowCheckTypeFlag { get; set; }
        public bool AllowPriceLevelFlag { get; set; }
        public bool AllowBypassFlag { get; set; }
        /// <summary>
        /// Through the base constructor this gives an empty Name, ID 0 and Loaded true, with every
        /// flag false.
        /// </summary>
        public VerifyCodeGenericListItem() { }

        /// <summary>
        /// Eleven bool parameters in a row mean a swapped argument still compiles, so keep the
        /// parameter order matched to the assignments below.
        /// </summary>
        public VerifyCodeGenericListItem(string name, int id, bool allowManualEntryFlag, bool allowSigCapFlag, bool allowCVVFlag, bool allowZipCodeFlag, bool allowFrankingFlag, bool allowRateFlag,
            bool allowOverTenderFlag, bool allowDiscountFlag, bool allowCheckTypeFlag, bool allowPriceLevelFlag, bool allowBypassFlag)
            :base(name, id)
        {
            _allowManualEntryFlag = allowManualEntryFlag;
            _allowSigCapFlag = allowSigCapFlag;
            _allowCVVFlag = allowCVVFlag;
            _allowZipCodeFlag = allowZipCodeFlag;
            _allowFrankingFlag = allowFrankingFlag;
            _allowRateFlag = allowRateFlag;

            AllowOverTenderFlag = allowOverTenderFlag;
            AllowDiscountFlag = allowDiscountFlag;
            AllowCheckTypeFlag = allowCheckTypeFlag;
            AllowPriceLevelFlag = allowPriceLevelFlag;
            AllowBypassFlag = allowBypassFlag;
        }
    }
}
