/*
 * Holds one profit center's settings: store and enterprise links, five check header and five
 * footer lines, language ids, credit card and receipt thresholds, tip and age limits, pole display
 * text and adapter ids. It also exposes those settings for button binding. ButtonText1 and
 * ButtonText2 return the two abbreviations, Text combines Name with ProfitCenterId, and Id returns
 * ProfitCenterId. CookGroupingId returns TerminalId, so ICookTypeGroupable grouping splits profit
 * centers per terminal.
 */
using System.ComponentModel;
using DalveRio.Pos.Utilities;
using DalveRio.DomainObjects;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class ProfitCenter : ICookTypeGroupable, IButtonBindable, IButtonSingleTextBindable
    {
        #region Properties
        public int StoreId { get; set; }

        public int BaseFloorPlanId { get; set; }

        public string Abbreviation1 { get; set; }

        public string Abbreviation2 { get; set; }
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Header and footer lines are five fixed properties each, so a sixth line needs a new
        /// property.
        /// </summary>
        public string CheckHeaderLine1 { get; set; }
        public string CheckHeaderLine2 { get; set; }
        public string CheckHeaderLine3 { get; set; }
        public string CheckHeaderLine4 { get; set; }
        public string CheckHeaderLine5 { get; set; }

        public string CheckFooterLine1 { get; set; }
        public string CheckFooterLine2 { get; set; }
        public string CheckFooterLine3 { get; set; }
        public string CheckFooterLine4 { get; set; }
        public string CheckFooterLine5 { get; set; }

        public int PrimaryLanguageId { get; set; }

        public int SecondaryLanguageId { get; set; }

        public int MaximumDiscountLimitPerCheck { get; set; }

        public int ReceiptThresholdLimit { get; set; }

        public bool ReceiptThresholdLimitFlag { get; set; }

        public int CCAgencyThreshold { get; set; }

        public int CCAuthThreshold { get; set; }

        public int CCPrintingThreshold { get; set; }

        public int CCOfflineLimit { get; set; }

        public byte DocLinesAdvance { get; set; }

        public byte DocLinesPerPage { get; set; }

        public int EnterpriseId { get; set; }

        public byte MaxTipPercent { get; set; }

        public int PaymentProcessorId { get; set; }

        public byte TableManagementAdapterId { get; set; }

        public int SkinId { get; set; }

        public string PedId { get; set; }

        public string PoleDisplayOpen { get; set; }

        public string PoleDisplayClosed { get; set; }

        public int PrinterTerminalId { get; set; }

        /// <summary>
        /// This is the value the binding members report as Id and show in Text, and there is no
        /// separate settable Id.
        /// </summary>
        public int ProfitCenterId { get; set; }

        public byte[] RecieptLanguageId { get; set; }

        public byte RecLinesPerPage { get; set; }

        public string SourcePropertyCode { get; set; }

        public byte TipEnforceCode { get; set; }

        public int CountryCode { get; set; }

        public byte NoTipZeroAuthCC { get; set; }

        /// <summary>
        /// Kept apart from the byte MaxTipPercent above, and nothing here keeps the two in sync.
        /// </summary>
        public short MaxTipPercentShort { get; set; }

        public int PromotionFrequency { get; set; }

        public int MinimumSpendOnCheck { get; set; }

        public string OnDemandDomainUrl { get; set; }

        public short AuthIncrementTipPercentage { get; set; }

        public int FiscalAdapterId { get; set; }

        public byte TobaccoAgeMin { get; set; }

        public byte AlcoholAgeMin { get; set; }

        public int KitchenVideoAdapterId { get; set; }

        public byte GuestInfoAdapterId { get; set; }

        /// <summary>
        /// Hidden from property grids; CookGroupingId reports this value.
        /// </summary>
        [Browsable(false)]
        public int TerminalId { get; set; }

        [Browsable(false)]
        public int CookGroupingId
        {
            get
            {
                return TerminalId;
            }
        }

        public int DefaultImageId { get; set; }
        #endregion

        #region Object Binding
        /// <summary>
        /// Read-only views of Abbreviation1 and Abbreviation2 for IButtonBindable; set the
        /// abbreviations to change the button text.
        /// </summary>
        public string ButtonText1
        {
            get { return Abbreviation1; }
        }

        public string ButtonText2
        {
            get { return Abbreviation2; }
        }

        public string Text
        {
            // For example, Name "Patio" with ProfitCenterId 12 gives "Patio (#12)", and a null
            // Name gives " (#12)".
            get { return string.Format("{0} (#{1})", Name, ProfitCenterId); }
        }
        /// <summary>
        /// Read-only, so set ProfitCenterId to change it.
        /// </summary>
        public int Id
        {
            get { return ProfitCenterId; }
        }
        #endregion
    }
}
