/*
 * Holds one tender's settings as settable properties with no validation: ids of linked discount,
 * price level, security and posting targets, amount limits, prompt and posting flags, and offline
 * limits. The only computed member is CookGroupingId, which returns TerminalGroupId so tenders are
 * grouped through ICookTypeGroupable by terminal group. TerminalGroupId and CookGroupingId carry
 * Browsable(false), which hides them from property grids and other designers that honour that
 * attribute.
 */
using DalveRio.Pos.Utilities;
using System.ComponentModel;

namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Tender (payment type) configuration: limits, posting targets, prompts and offline rules.
    /// </summary>
    public class Tender : ICookTypeGroupable
    {
        public int VerificationCode { get; set; }
        public short AdapterConfigurationId { get; set; }
        /// <summary>
        /// Enum-typed codes such as AdditionalCheckIdCode and OverTenderCode take any value of
        /// their underlying type, so a cast integer is not range-checked.
        /// </summary>
        public AdditionalCheckIdType AdditionalCheckIdCode { get; set; }
        public int CheckTypeId { get; set; }

        public string DestinationPropertyCode { get; set; }

        public int DiscountId { get; set; }
        public string EMVCardTypeCode { get; set; }

        public int FrankingCode { get; set; }

        public int Id { get; set; }

        /// <summary>
        /// Limit, MaxNonIdAmount and the offline limits are integer amounts.
        /// </summary>
        public int Limit { get; set; }

        /// <summary>
        /// OpenCashDrawerCode and TaxCompCode are bytes, so their values range from 0 to 255.
        /// </summary>
        public byte OpenCashDrawerCode { get; set; }

        public OverTenderType OverTenderCode { get; set; }

        public string PostAccountNumber { get; set; }

        public int PostSiteId { get; set; }

        public int PriceLevelId { get; set; }

        public int SecurityId { get; set; }

        public byte TaxCompCode { get; set; }

        public int MaxNonIdAmount { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The abbreviations are stored, but unlike ProfitCenter, Tender exposes no ButtonText
        /// properties built from them.
        /// </summary>
        public string Abbreviation1 { get; set; }
        public string Abbreviation2 { get; set; }
        public string PrimaryTaxCode { get; set; }
        public string SecondaryTaxCode { get; set; }

        #region Boolean Properties
        public bool IsRequireAmount { get; set; }
        public bool IsDuplicateReceipts { get; set; }
        public bool IsAutoRemoveTax { get; set; }
        public bool IsRestricted { get; set; }
        public bool IsExclusive { get; set; }
        public bool IsPostPms { get; set; }
        public bool IsIrsNA { get; set; }
        public bool IsComp { get; set; }
        /// <summary>
        /// Eight fixed flags choose which posting systems receive this tender.
        /// </summary>
        public bool IsPostSystem1 { get; set; }
        public bool IsPostSystem2 { get; set; }
        public bool IsPostSystem3 { get; set; }
        public bool IsPostSystem4 { get; set; }
        public bool IsPostSystem5 { get; set; }
        public bool IsPostSystem6 { get; set; }
        public bool IsPostSystem7 { get; set; }
        public bool IsPostSystem8 { get; set; }
        public bool IsPromptExtraData { get; set; }
        public bool IsPromptExtraAlpha { get; set; }
        public bool IsUseSignatureCapture { get; set; }
        public bool IsUseArchive { get; set; }
        public bool IsPromptCvv { get; set; }
        public bool IsPromptZip { get; set; }

        /// <summary>
        /// The loyalty, credit and gift-card flags are independent; the class enforces no
        /// combination among them.
        /// </summary>
        public bool IsLoyaltyEarnEligble { get; set; }
        public bool IsGACreditRedeemEligible { get; set; }
        public bool IsGiftCardRedeemEligible { get; set; }

        public bool IsBypassPds { get; set; }

        public bool IsTenderReducesDiscount { get; set; }

        public bool PromptPinForGiftCard { get; set; }
        public bool PromptRefNumForGiftCard { get; set; }
        /// <summary>
        /// Manual-entry verification is an enum code, not a boolean, though it sits in the boolean
        /// region.
        /// </summary>
        public VerifyManulaEntryCode VerificationManualEntryCode { get; set; } 
        #endregion

        /// <summary>
        /// Offline settings govern use of the tender without a connection.
        /// </summary>
        public bool TenderSupportedOffline { get; set; }
        /// <summary>
        /// Both offline limits are stored even when TenderSupportedOffline is false; nothing here
        /// ties them to that flag.
        /// </summary>
        public int OfflineUserMaxLimit { get; set; }
        public int OfflineCheckLimit { get; set; }

        [Browsable(false)]
        public int TerminalGroupId { get; set; }
        /// <summary>
        /// The cook grouping key is the terminal group id.
        /// </summary>
        [Browsable(false)]
        public int CookGroupingId
        {
            get
            {
                return TerminalGroupId;
            }
        }
        /// <summary>
        /// The auth, folio and e-commerce flags sit outside the boolean region but are plain
        /// settable booleans like the rest.
        /// </summary>
        public bool PromptForAuthFraud { get; set; }
        public bool PromptForFolioNo { get; set; }
        public bool SupportAuth { get; set; }
        public bool IsECommerceTender { get; set; }
    }
}
