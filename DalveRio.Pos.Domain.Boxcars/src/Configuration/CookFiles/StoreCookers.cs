/*
 * Declares, for each store set-up cook file and for cmos.dat, a CookerBoxcar subclass whose only
 * work is to pass a record layout to the base constructor. The base resolves each space-separated
 * name to a settable property of the record type when the cooker is constructed. A wrong name
 * therefore fails with ArgumentException at construction, before any file is opened. The order of
 * names is the order of fields in every record, and the byte width of each field comes from that
 * property's type in the record class. Several cookers fill the same record type from a .B and an
 * .L file, and each yields its own objects.
 */
namespace DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles
{
    using DalveRio.Pos.Terminal.Configuration;

    // The record layouts of the store set-up cook files, and of the terminal's cmos.dat.

    /// <summary>EMP2.B.CFG: employees.</summary>
    public class EMP2_B_Config_Type : CookerBoxcar<Employee>
    {
        /// <summary>
        /// Name order is byte order: moving HireDate before Password would read Password's bytes as
        /// a date. Because records have no length or separator, every later record would then be
        /// misread too.
        /// </summary>
        public EMP2_B_Config_Type()
            : base("Id JobCodeId KeypadLocation Password CardNumber DefaultLanguage HireDate TerminationDate")
        {
        }
    }

    /// <summary>EMP1.L.nnn.CFG: employee names.</summary>
    public class EMP1_L_Config_Type : CookerBoxcar<Employee>
    {
        /// <summary>
        /// Records from this file are new Employee objects that carry only these four properties;
        /// every other property keeps the value new Employee() gives it. Id is the only field
        /// shared with EMP2_B_Config_Type.
        /// </summary>
        public EMP1_L_Config_Type()
            : base("Id FirstName LastName POSName")
        {
        }
    }

    /// <summary>JC.CFG: the functions each job code may use.</summary>
    public class JC_Config_Type : CookerBoxcar<JobCode>
    {
        /// <summary>
        /// Id can repeat from record to record; the enumerator yields each record as its own
        /// JobCode and does no merging.
        /// </summary>
        public JC_Config_Type()
            : base("Id FunctionId IsFunctionAllowed")
        {
        }
    }

    /// <summary>PCTR2.B.CFG: profit centers.</summary>
    public class PCTR2_B_Config_Type : CookerBoxcar<ProfitCenter>
    {
        /// <summary>
        /// However long, this is one flat record. Every name must resolve on ProfitCenter, and a
        /// property whose type ReadValue does not handle (for example float or char) makes reading
        /// or writing throw NotSupportedException at the first record.
        /// </summary>
        public PCTR2_B_Config_Type()
            : base("ProfitCenterId StoreId EnterpriseId BaseFloorPlanId PrimaryLanguageId SecondaryLanguageId MaximumDiscountLimitPerCheck " +
                   "ReceiptThresholdLimit ReceiptThresholdLimitFlag CCAgencyThreshold CCAuthThreshold CCPrintingThreshold CCOfflineLimit " +
                   "DocLinesAdvance DocLinesPerPage MaxTipPercent PaymentProcessorId TableManagementAdapterId SkinId PedId PrinterTerminalId " +
                   "RecLinesPerPage SourcePropertyCode TipEnforceCode CountryCode NoTipZeroAuthCC MaxTipPercentShort PromotionFrequency " +
                   "MinimumSpendOnCheck OnDemandDomainUrl AuthIncrementTipPercentage FiscalAdapterId TobaccoAgeMin AlcoholAgeMin " +
                   "KitchenVideoAdapterId GuestInfoAdapterId TerminalId DefaultImageId")
        {
        }
    }

    /// <summary>PCTR3.L.nnn.CFG: profit center texts, matched on ProfitCenterId.</summary>
    public class PCTR3_L_Config_Type : CookerBoxcar<ProfitCenter>
    {
        /// <summary>
        /// If these texts are strings, each is a length prefix plus UTF-8 bytes. A null property is
        /// written as an empty string, so it reads back as empty, not null.
        /// </summary>
        public PCTR3_L_Config_Type()
            : base("ProfitCenterId Name Abbreviation1 Abbreviation2 Description CheckHeaderLine1 CheckHeaderLine2 CheckHeaderLine3 " +
                   "CheckHeaderLine4 CheckHeaderLine5 CheckFooterLine1 CheckFooterLine2 CheckFooterLine3 CheckFooterLine4 CheckFooterLine5 " +
                   "PoleDisplayOpen PoleDisplayClosed")
        {
        }
    }

    /// <summary>PCG.CFG: profit center groups with their profit center ids.</summary>
    public class PCG_Config_Type : CookerBoxcar<ProfitCenterGroup>
    {
        /// <summary>
        /// If ProfitCenters is a List, it is written as an int count followed by each element in
        /// the element type's form. A null list is written as count zero and reads back as an empty
        /// list.
        /// </summary>
        public PCG_Config_Type()
            : base("Id Name IsAutoUpdate ChargingPattern ProfitCenters")
        {
        }
    }

    /// <summary>TERM2.B.CFG: terminals.</summary>
    public class TERM2_B_Config_Type : CookerBoxcar<PosTerminal>
    {
        /// <summary>
        /// Type.GetProperty is case-sensitive, so each name must match a property of PosTerminal
        /// exactly as it stands. The names are checked once, when the cooker is constructed, not
        /// once a record.
        /// </summary>
        public TERM2_B_Config_Type()
            : base("Id Name BargunTerminalId IsVirtualTerminal IsQuickPayTerminal IPAddress KitchenPrinterGroupId PaymentDeviceId " +
                   "ProfitCenterId IcdGroupId ReceiptPrinterCode SigCapButton1 SigCapButton2 SigCapButton3 SigCapButton4 SigCapPresetCode " +
                   "StaticIpPrinterId Timeout IsMaskCreditCard IsBargunTerminal IsBargunBumpOverride IsBargunPrintDrinksOnBump ReceiptInfo " +
                   "SigCapTipPrompt StartDay StartMonth StartTime IsDisplayServerName IsDisplayCheckTotalAmt IsSortByCheckTotalAmt SortOrder " +
                   "GSTNumber QSTNumber TerminalGroupId")
        {
        }
    }

    /// <summary>EST.CFG: the context (customer, enterprise, division, store) of each terminal.</summary>
    public class EST_Config_Type : CookerBoxcar<TerminalContext>
    {
        /// <summary>
        /// Each enumeration of CookFileEnumerator reopens the file, and the file is opened with
        /// FileShare.ReadWrite. Another process can therefore rewrite it between two passes over
        /// the same cooker.
        /// </summary>
        public EST_Config_Type()
            : base("TerminalId CustomerId CustomerName EntId EnterpriseName DivisionId DivisionName StoreId StoreName TerminalGroupId " +
                   "PrimaryLanguageId SecondaryLanguageId")
        {
        }
    }

    /// <summary>TO.CFG: the terminal options that are on.</summary>
    public class TO_Config_Type : CookerBoxcar<TerminalOption>
    {
        /// <summary>
        /// Writing an empty collection leaves a zero-length file, which reads back as no records.
        /// </summary>
        public TO_Config_Type()
            : base("Id TerminalOptionGroupId")
        {
        }
    }

    /// <summary>SCR1.B.CFG: screens.</summary>
    public class SCR1_B_Config_Type : CookerBoxcar<Screens>
    {
        /// <summary>
        /// If ScreenSize is an enum, its underlying integral type sets its width. Enum.ToObject
        /// accepts any stored value, even one the enum does not name.
        /// </summary>
        public SCR1_B_Config_Type()
            : base("Id ScreenTypeId ScreenSize")
        {
        }
    }

    /// <summary>SCR1.L.nnn.CFG: screen names.</summary>
    public class Scr1_L_Config_Type : CookerBoxcar<Screens>
    {
        /// <summary>
        /// Id is the one field this layout shares with SCR1_B_Config_Type, and it comes first in
        /// both.
        /// </summary>
        public Scr1_L_Config_Type()
            : base("Id Name Abbreviation1 Abbreviation2")
        {
        }
    }

    /// <summary>SRX.CFG: the buttons and objects laid out on each screen.</summary>
    public class SRX_Config_Type : CookerBoxcar<ScreenLayout>
    {
        /// <summary>
        /// A record has eighteen fields and is one object on one screen, so a screen's buttons are
        /// all the records with its ScreenId.
        /// </summary>
        public SRX_Config_Type()
            : base("ScreenId ButtonId ObjectTypeId ObjectClass ObjectId MenuId Row Column Width Height BackColor ForeColor BorderColor " +
                   "FontCode ButtonImageId ButtonShapeId NextScreenId DoShowLabel")
        {
        }
    }

    /// <summary>TTG.CFG: screen schedules of the terminals.</summary>
    public class TTG_Config_Type : CookerBoxcar<ScreenSchedule>
    {
        /// <summary>
        /// If ReferenceDate is a DateTime, it is stored as its 8-byte ToBinary value, which keeps
        /// its kind and reads back through DateTime.FromBinary.
        /// </summary>
        public TTG_Config_Type()
            : base("TerminalId TerminalName ProfitCenterId DefaultScreenId ReferenceDate ReferenceDayCount UseNewSchedule TerminalGroupId")
        {
        }
    }

    /// <summary>PSM1.CFG: the primary menu of each meal period in a screen schedule.</summary>
    public class PSM1_Config_Type : CookerBoxcar<ScreenMealPeriod>
    {
        /// <summary>
        /// Records follow one another with no header, so when all four fields have a fixed width,
        /// the file length is the record count times the record size.
        /// </summary>
        public PSM1_Config_Type()
            : base("CalendarSequence MealPeriodId PrimaryMenuId TerminalGroupId")
        {
        }
    }

    /// <summary>TERN.CFG: screen transitions.</summary>
    public class TERN_Config_Type : CookerBoxcar<Transition>
    {
        /// <summary>
        /// If TransitionName is a string, records vary in length, so a record's position can only
        /// be found by reading every record before it.
        /// </summary>
        public TERN_Config_Type()
            : base("ScreenId TransitionId TransitionName")
        {
        }
    }

    /// <summary>TM.CFG: tables.</summary>
    public class TM_Config_Type : CookerBoxcar<Table>
    {
        /// <summary>
        /// Nine fields follow Id. If the flags are bool, each takes one byte, and any nonzero byte
        /// reads back as true.
        /// </summary>
        public TM_Config_Type()
            : base("Id ProfitCenterId TableText SeatCount IsBooth IsPrivate IsOutside IsSmoking HasView IsVip")
        {
        }
    }

    /// <summary>MLP1.B.CFG: meal periods.</summary>
    public class MLP1_B_Config_Type : CookerBoxcar<MealPeriod>
    {
        /// <summary>
        /// This cooker and MLP1_L_Config_Type fill separate MealPeriod objects; apart from Id, each
        /// object holds only its own file's fields.
        /// </summary>
        public MLP1_B_Config_Type()
            : base("Id SecurityId DefaultCheckTypeId ReportTax ReceiptCode DefaultPriceLevelId TerminalGroupId")
        {
        }
    }

    /// <summary>MLP1.L.nnn.CFG: meal period names.</summary>
    public class MLP1_L_Config_Type : CookerBoxcar<MealPeriod>
    {
        /// <summary>
        /// Worked size: if Id is an int, Name is "Bar" and both abbreviations are empty strings, a
        /// record is 4 bytes of Id, a length byte 3 and three bytes of Name, then one zero length
        /// byte per abbreviation, 10 bytes in all.
        /// </summary>
        public MLP1_L_Config_Type()
            : base("Id Name Abbreviation1 Abbreviation2")
        {
        }
    }

    /// <summary>MPSTART1.B.CFG: meal period start times by day of the week.</summary>
    public class MPSTART1_B_Config_Type : CookerBoxcar<MealPeriodStart>
    {
        /// <summary>
        /// If StartTime is a TimeSpan, its TypeCode is Object, so ReadValue and WriteValue throw
        /// NotSupportedException. The layout works only with the types their switch lists.
        /// </summary>
        public MPSTART1_B_Config_Type()
            : base("Id DayOfWeekId StartTime PriceLevelId AutoCheckTypeId TerminalGroupId")
        {
        }
    }

    /// <summary>CT1.CFG: check types.</summary>
    public class CT1_Config_Type : CookerBoxcar<CheckType>
    {
        /// <summary>
        /// If RoundBasis is a decimal, it takes 16 bytes, written by BinaryWriter.Write(decimal)
        /// and read by ReadDecimal.
        /// </summary>
        public CT1_Config_Type()
            : base("Id Name Abbreviation1 Abbreviation2 DiscountId PriceLevelId RoundBasis RoundType SecurityId TaxIncluded TenderRestricted " +
                   "IsTablePrompt IsCoversPrompt IsServerPrompt IsRoomNumberPrompt IsSalesTippable BackColor CoverCount ForeColor " +
                   "TerminalGroupId IsSchedulePrompt")
        {
        }
    }

    /// <summary>RC.CFG: revenue categories.</summary>
    public class RC_Config_Type : CookerBoxcar<RevenueCategory>
    {
        /// <summary>
        /// A property added to RevenueCategory is not stored until its name is added here. Its
        /// place in the string sets where it is written, and files written with the old layout then
        /// no longer read correctly.
        /// </summary>
        public RC_Config_Type()
            : base("Id Name RevenueGroup IsTenderRestriction IsSalesTippable IsLoyaltyEarnEligible IsLoyaltyRedeemEligible PrimaryTaxCode")
        {
        }
    }

    /// <summary>TN2.B.CFG: tenders.</summary>
    public class TN2_B_Config_Type : CookerBoxcar<Tender>
    {
        /// <summary>
        /// WriteCookFile writes one property at a time after FileMode.Create has truncated the
        /// file. A property of an unsupported type therefore throws only after the earlier fields
        /// and records are already in the file.
        /// </summary>
        public TN2_B_Config_Type()
            : base("Id Name Abbreviation1 Abbreviation2 VerificationCode AdapterConfigurationId AdditionalCheckIdCode CheckTypeId " +
                   "DestinationPropertyCode DiscountId EMVCardTypeCode FrankingCode Limit OpenCashDrawerCode OverTenderCode PostAccountNumber " +
                   "PostSiteId PriceLevelId SecurityId TaxCompCode MaxNonIdAmount PrimaryTaxCode SecondaryTaxCode IsRequireAmount " +
                   "IsDuplicateReceipts IsAutoRemoveTax IsRestricted IsExclusive IsPostPms IsIrsNA IsComp IsPostSystem1 IsPostSystem2 " +
                   "IsPostSystem3 IsPostSystem4 IsPostSystem5 IsPostSystem6 IsPostSystem7 IsPostSystem8 IsPromptExtraData IsPromptExtraAlpha " +
                   "IsUseSignatureCapture IsUseArchive IsPromptCvv IsPromptZip IsLoyaltyEarnEligble IsGACreditRedeemEligible " +
                   "IsGiftCardRedeemEligible IsBypassPds IsTenderReducesDiscount PromptPinForGiftCard PromptRefNumForGiftCard " +
                   "VerificationManualEntryCode TenderSupportedOffline OfflineUserMaxLimit OfflineCheckLimit TerminalGroupId PromptForAuthFraud " +
                   "PromptForFolioNo SupportAuth IsECommerceTender")
        {
        }
    }

    /// <summary>TX1.CFG: taxes.</summary>
    public class TX1_Config_Type : CookerBoxcar<Tax>
    {
        /// <summary>
        /// If Percentage or Amount is a double, it is written as its 8 IEEE 754 bytes, so the value
        /// reads back exactly.
        /// </summary>
        public TX1_Config_Type()
            : base("Id Name Abbreviation1 Abbreviation2 Percentage Amount TaxCategoryId RoundBasis ThresholdAmount RoundType IsRemovable " +
                   "LimitToMealPeriodReporting IsLoyaltyEarnable IsLoyaltyRedeemable IsFixedAmount ReceiptCode PrimaryTaxCode")
        {
        }
    }

    /// <summary>TXC.CFG: tax categories.</summary>
    public class TXC_Config_Type : CookerBoxcar<TaxCategory>
    {
        /// <summary>
        /// The same two-name layout as KVDEPT_Config_Type, but over a different record type.
        /// </summary>
        public TXC_Config_Type()
            : base("Id Name")
        {
        }
    }

    /// <summary>TAXGRP1.CFG: the taxes of each tax group by check type.</summary>
    public class TAXGRP1_Config_Type : CookerBoxcar<CheckTypeTaxGroupTax>
    {
        /// <summary>
        /// Each record links three ids. The same TaxId can appear under many CheckTypeId and
        /// TaxGroupId pairs, and each record is yielded as its own object.
        /// </summary>
        public TAXGRP1_Config_Type()
            : base("CheckTypeId TaxGroupId TaxId")
        {
        }
    }

    /// <summary>VATREV1.CFG: the VAT of each revenue category by check type.</summary>
    public class VATREV1_Config_Type : CookerBoxcar<CheckTypeVatRevenueCategory>
    {
        /// <summary>
        /// Swapping two ids of the same type in this string would still read without error, but it
        /// would fill the wrong properties.
        /// </summary>
        public VATREV1_Config_Type()
            : base("CheckTypeId RevenueCategoryId TaxId")
        {
        }
    }

    /// <summary>VATGRAT1.CFG: the VAT of each gratuity by check type.</summary>
    public class VATGRAT1_Config_Type : CookerBoxcar<GratuityVatTax>
    {
        /// <summary>
        /// GratuityVatTax must have all three names as settable properties, or construction throws
        /// ArgumentException.
        /// </summary>
        public VATGRAT1_Config_Type()
            : base("CheckTypeId GratuityId TaxId")
        {
        }
    }

    /// <summary>GSC.CFG: gratuities (service charges).</summary>
    public class GSC_Config_Type : CookerBoxcar<Gratuity>
    {
        /// <summary>
        /// There are twenty-one fields. If AllocateType or RoundType is an enum, it is written
        /// through Convert.ChangeType as its underlying integer, so its width follows the enum's
        /// base type.
        /// </summary>
        public GSC_Config_Type()
            : base("Id Description Abbreviation1 Abbreviation2 AllocateEmployeeId AllocateType CategoryId CheckAmount CoverAmount " +
                   "CoverThresholdMaximum CoverThresholdMinimum IsPayoutAtTerminal Rate IsRemovable RoundBasis RoundType IsFixedAmount " +
                   "IsInclusive IsCalculationOnGrossAmount IsIrsNonAllocable TenderGratFlag")
        {
        }
    }

    /// <summary>GSC1.CFG: gratuity categories.</summary>
    public class GSC1_Config_Type : CookerBoxcar<GratuityCategory>
    {
        /// <summary>
        /// The split removes empty entries, so doubled spaces in a layout are harmless, but a
        /// missing space fuses two names into one that fails to resolve.
        /// </summary>
        public GSC1_Config_Type()
            : base("Id Name Abbreviation1 Abbreviation2 IsServicesCharge IsLoyaltyEarnEligible IsLoyaltyRedeemEligible")
        {
        }
    }

    /// <summary>GST.CFG: the taxes of each gratuity by check type.</summary>
    public class GST_Config_Type : CookerBoxcar<CheckTypeGratuityTax>
    {
        /// <summary>
        /// IsSalesTaxBasisFromGrat is the one field beyond the three ids that GSR_Config_Type and
        /// VATGRAT1_Config_Type carry.
        /// </summary>
        public GST_Config_Type()
            : base("CheckTypeId GratuityId TaxId IsSalesTaxBasisFromGrat")
        {
        }
    }

    /// <summary>GSR.CFG: the revenue category of each gratuity by check type.</summary>
    public class GSR_Config_Type : CookerBoxcar<CheckTypeGratuityRevenue>
    {
        /// <summary>
        /// This layout keys on the same two ids as GST_Config_Type, with RevenueCategoryId as the
        /// third field.
        /// </summary>
        public GSR_Config_Type()
            : base("CheckTypeId GratuityId RevenueCategoryId")
        {
        }
    }

    /// <summary>GSRJ1.CFG: which revenue categories each gratuity applies to, by check type.</summary>
    public class GSRJ1_Config_Type : CookerBoxcar<CheckTypeGratuityRevenueCode>
    {
        /// <summary>
        /// If RevenueCategoryCode is nullable, each record stores a bool first and the value only
        /// when present, so an absent code takes one byte.
        /// </summary>
        public GSRJ1_Config_Type()
            : base("CheckTypeId GratuityId RevenueCategoryCode")
        {
        }
    }

    /// <summary>DISC1.CFG: discounts.</summary>
    public class DISC1_Config_Type : CookerBoxcar<Discount>
    {
        /// <summary>
        /// If Sku is a string and null, it is written as empty and reads back as empty, not null.
        /// </summary>
        public DISC1_Config_Type()
            : base("Id Name Abbreviation1 Abbreviation2 Amount IsExclusive MaxAmount IsPercentBased ProfitCenterGroupId PromptType " +
                   "IsPromptForAmount SecurityId Sku ApplyToTotal TierId RuleId IsNotTaxBasis DoesNotAffectGrat DoesNotAffectServiceChrg " +
                   "IsTenderReducesDiscount")
        {
        }
    }

    /// <summary>DISCRULE.CFG: discount rules.</summary>
    public class DISCRULE_Config_Type : CookerBoxcar<DiscountRule>
    {
        /// <summary>
        /// If RuleDateFrom and RuleDateTo are nullable DateTime, each is a bool followed, when set,
        /// by 8 bytes, so records differ in length.
        /// </summary>
        public DISCRULE_Config_Type()
            : base("RuleId RuleDateFrom RuleDateTo RuleStartTimeMinutes RuleEndTimeMinutes RuleRecurrenceType RuleDayofweekMask " +
                   "RuleDayofmonth RuleOrdinalDay RuleMonthofyear RuleRevenueGroup")
        {
        }
    }

    /// <summary>RULE.CFG: discount rule constraints.</summary>
    public class RULE_Config_Type : CookerBoxcar<DiscountRuleConstraint>
    {
        /// <summary>
        /// Several constraints can share a RuleId. They are yielded in file order, which is the
        /// order WriteCookFile was given them.
        /// </summary>
        public RULE_Config_Type()
            : base("RuleId RuleConstraintId RCTableValueId IsItemLevel")
        {
        }
    }

    /// <summary>VR1.B.CFG: void reasons.</summary>
    public class VR1_B_Config_Type : CookerBoxcar<VoidReason>
    {
        /// <summary>
        /// If ReasonType is an enum backed by byte, it takes one byte, and Enum.ToObject accepts
        /// any byte read, named or not.
        /// </summary>
        public VR1_B_Config_Type()
            : base("Id Name Abbreviation1 Abbreviation2 SecurityId SecurityLevel IsSendToKitchenPrinter IsConsumedOnPmix ReasonType")
        {
        }
    }

    /// <summary>KVDEPT.CFG: kitchen (video) departments.</summary>
    public class KVDEPT_Config_Type : CookerBoxcar<KitchenDepartment>
    {
        /// <summary>
        /// KitchenDepartment objects are yielded as the file is read. Stopping the enumeration
        /// early disposes the reader and closes the file.
        /// </summary>
        public KVDEPT_Config_Type()
            : base("Id Name")
        {
        }
    }

    /// <summary>cmos.dat: the terminal's CMOS state, one record.</summary>
    public class CMOS_Config_Type : CookerBoxcar<TerminalCmosConfiguration>
    {
        /// <summary>
        /// This is one record of thirty fields. TerminalCmosStateProvider reads only the first
        /// record of cmos.dat and writes exactly one, so any bytes after that record are dropped on
        /// the next save.
        /// </summary>
        public CMOS_Config_Type()
            : base("PosBrand TerminalId SecondaryTerminalId CheckSequenceId VersionId EnterpriseId EnterpriseAuthData UserIdData " +
                   "UserPasswordData StoreId ProfitCenterId SignonEmpId IpAddress LogOnIdDrawer1 LogOnIdDrawer2 ItemCountdownGroup TermLockId " +
                   "SurveillanceFlag AutoEmpId AutoEmpPassword ARSequenceId TISequenceId TermOpt540 IpPrinterId ORSequenceId " +
                   "ORStoreSequenceId CustomerSequenceId AdditionalCheckSequenceId RefundSequenceId VoidSequenceId")
        {
        }
    }
}
