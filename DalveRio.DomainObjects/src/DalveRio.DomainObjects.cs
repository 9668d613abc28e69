/*
 * Declares fixed numeric code sets for the domain layer: a large table of permission identifiers,
 * a sort direction, reservation states, workstation profile kinds, business-period repeat
 * frequencies, and status colors for the SMU client. Nothing here holds state or runs logic. Every
 * member has an explicit value, so a member keeps its number even if lines are reordered or new
 * members are inserted between existing ones. Code that stores or receives these numbers converts
 * them by casting. A cast never checks that the number is a declared member, so an unknown number
 * passes through as an unnamed value unless it is tested with Enum.IsDefined.
 */
using System;
using System.Xml.Serialization;
using System.Security.Principal;
using DalveRio.Pos.Utilities;
using DalveRio.Common;

namespace DalveRio.DomainObjects
{
    /// <summary>
    /// Permission identifiers, one member per number. The numbering is sparse: 8, 27, 32 and 86 to
    /// 88 have no member, and larger jumps appear later, such as 375 to 401 and 481 to 543. Casting
    /// an unlisted number such as 8 to PermissionIds succeeds without error, and ToString then
    /// returns the digits "8" rather than a name. Because the lowest member is 1,
    /// default(PermissionIds), which is also the value of an unassigned field of this type, is 0
    /// and names no permission.
    /// </summary>
    public enum PermissionIds
    {
        /// <summary>
        /// Value 1 is the smallest member, so Enum.IsDefined(typeof(PermissionIds), 0) returns
        /// false. That lets a zero read from an uninitialised field be told apart from every real
        /// permission.
        /// </summary>
        CouponMain = 1,
        CardTypeMain = 2,
        CardTypeRanges = 3,
        ChoiceGroupMain = 4,
        /// <summary>
        /// Enum member names must be unique, so a name that occurs twice carries its own value as a
        /// suffix: ChoiceGroupModifiers5 is 5 and ChoiceGroupModifiers91 is 91. The same pattern
        /// recurs below for LogViewer, ScreenLayout, Taxes, GrossReceipts and others. Each suffixed
        /// member is a separate number, so a comparison against one never matches the other.
        /// </summary>
        ChoiceGroupModifiers5 = 5,
        ChoiceGroupShowItems = 6,
        ChoiceGroupShowLayouts = 7,

        /// <summary>
        /// PrepareTerminalDataCustomize (9), PrepareTerminalData10, PrepareTerminalData140,
        /// PrepareTerminalDataAllslow (654) and PrepareTerminalDataforAllStores (702) are five
        /// distinct values. An equality test against any one of them is false for the other four.
        /// </summary>
        PrepareTerminalDataCustomize = 9,
        PrepareTerminalData10 = 10,

        /// <summary>
        /// CheckTypeMain, CheckTypeGratuities and CheckTypeTaxGroups (11 to 13) each have a later
        /// twin: CheckTypeMain308, CheckTypeGratuities307 and CheckTypeTaxGroups306. Only the later
        /// three carry the suffix, so the bare names always mean 11, 12 and 13.
        /// </summary>
        CheckTypeMain = 11,
        CheckTypeGratuities = 12,
        CheckTypeTaxGroups = 13,
        DevicesMain = 14,
        DiscountMain = 15,
        EmployeeMain = 16,
        EmployeeJobCodes = 17,
        EmployeeClockData = 18,
        StoreMain = 19,
        StoreShowProfitCenters = 20,
        GenericAuthAccountMain = 21,
        GenericAuthAccountTypes = 22,
        GenericAuthClassMain = 23,
        GenericAuthTypeMain = 24,
        GratuityCategoryMain = 25,
        GratuityMain = 26,
        ServerAttributeMain = 28,
        JobCodeFunctions = 29,
        JobCodeMain = 30,
        JobCodeDOSOptions = 31,
        KitchenPrinterOptionGroupMain = 33,
        KitchenPrinterOptionGroupFormats = 34,
        KitchenPrinterOptionGroupCopies = 35,
        KitchenPrinterOptionGroupDevices = 36,
        KitchenPrintersLogicalMain = 37,
        /// <summary>
        /// LogViewer38 and LogViewer154 share a base name but are separate values. Code that
        /// matches on one of them does not see the other.
        /// </summary>
        LogViewer38 = 38,
        MealPeriodMain = 39,
        /// <summary>
        /// ScreenLayout40 here and ScreenLayout105 further down are two distinct permissions. The
        /// number in each name equals the value it is assigned.
        /// </summary>
        ScreenLayout40 = 40,
        ScreenMain = 41,
        ItemMain = 42,
        ItemPriceLevels = 43,
        ItemShowLayouts = 44,
        ItemChoiceGroups = 45,
        ItemKitchenPrinters = 46,
        ModifierMain = 47,
        ModifierPriceLevels = 48,
        ModifierShowChoiceGroups = 49,
        ModifierKitchenPrinters = 50,
        ModifierShowLayouts = 51,
        ProfitCenterMain = 52,
        ProfitCenterTables = 53,
        ProfitCenterShowTerminals = 54,
        ProfitCenterGroupMain = 55,
        ProfitCenterGroupProfitCenters = 56,
        PriceLevelMain = 57,
        ProductClassMain = 58,
        ReportCategoryMain = 59,
        ReportSummaryMain = 60,
        RevenueCategoryMain = 61,
        RevenueClassMain = 62,
        SecurityLevelMain = 63,
        SpecialInstructionsMain = 64,
        TaxCategoryMain = 65,
        TaxGroupMain = 66,
        TaxGroupDefaultTaxes = 67,
        TaxMain = 68,
        TenderMain = 69,
        FunctionsMain = 70,
        TerminalMain = 71,
        TerminalProfitCenters = 72,
        TerminalGroupMain = 73,
        TerminalGroupMealPeriods = 74,
        TerminalGroupShowTerminals = 75,
        TerminalGroupCheckTypes = 76,
        TerminalGroupTenders = 77,
        TerminalGroupJobCodes = 78,
        SystemManagementUtility = 79,
        TerminalOptionGroupMain = 80,
        TerminalOptionGroupShowTerminals = 81,
        TerminalOptionGroupTerminalOptions = 82,
        KitchenPrinterGroupMain = 83,
        KitchenPrinterGroupPrinters = 84,
        KitchenPrinterGroupTerminals = 85,
        /// <summary>
        /// VoidReasonMain is 89. The next block resumes at 90, leaving 86 to 88 without a member,
        /// so a stored 86 casts to an unnamed value.
        /// </summary>
        VoidReasonMain = 89,

        ChoiceGroupItems = 90,
        ChoiceGroupModifiers91 = 91,
        Discounts = 92,
        EmployeesAssignedJobCodes = 93,
        EmployeeMasterList = 94,
        StoreProfitCenters = 95,
        GenericAuthAccounts = 96,
        GenericAuthClasses = 97,
        GenericAuthTypes = 98,
        ScreensAssignedItems = 99,

        JobCodeMasterList = 100,
        MealPeriods = 101,
        ItemsText = 102,
        ItemsbyItemID = 103,
        ItemsbyItemName = 104,
        ScreenLayout105 = 105,
        ScreensbyScreenID = 106,
        ScreensbyButtonID = 107,
        ScreensbyItemID = 108,
        ItemsassignedChoiceGrps = 109,
        ItemsassignedKitchenPrinters = 110,
        ItemsAssignedPriceLevels = 111,
        ModifiersAssignedChoiceGroups = 112,
        TerminalOptionGroupsbyID = 113,
        TerminalOptionGroupsbyOnOff = 114,
        ProductClasses = 115,
        ProfitCenters = 116,
        TerminalsAssignedProfitCenters = 117,
        RevenueCategories = 118,
        TaxCategories = 119,
        /// <summary>
        /// Taxes120 (120) and Taxes210 (210) differ only in their suffix. Both are valid members,
        /// so picking the wrong one compiles and runs without complaint but tests a different
        /// permission.
        /// </summary>
        Taxes120 = 120,
        TaxGroups = 121,
        Tenders = 122,
        PrimaryProfitCenterAssignedTerminals = 123,
        TerminalGroups = 124,
        VoidReasons = 126,
        SMUReloadTerminalConfig = 127,
        SMUReloadKitchenPrinterService = 128,
        GenericAuthExport = 129,
        GenericAuthImport = 130,
        GenericAuthResetChargeAmount = 131,
        PurgeBusinessDayTablesVintage = 132,
        PurgeCalendarDayTablesVintage = 133,
        PurgeBusinessLogFiles = 134,
        PurgeElectronicJournalData = 135,
        RollBusinessDayVintage = 136,
        PurgeOrderTablesVintage = 137,
        PurgeTransactionLogs = 138,
        PurgeJettmpFilesITS_DJetexe = 139,

        PrepareTerminalData140 = 140,
        ReportGroupMain = 142,
        ReportGroupReports = 143,
        ReportGroupSchedules = 144,
        Executables = 145,
        SchedulesAllReportGroups = 146,
        SchedulesAllExecutables = 147,
        GenericAuthImportSetupMain = 148,
        GenericAuthExportSetupMain = 149,
        OnDemandReports = 150,

        ScheduleTask = 152,
        ReportSetup = 153,
        LogViewer154 = 154,

        ReportsListing = 155,
        ReportsbyCategoryListing = 156,
        ReportGroupsListing = 157,
        ExecutablesListing = 158,
        CashierCashDrop = 159,
        CashierCashDropSummary = 160,
        ClockActivity = 161,
        ClosedChecks = 162,
        ClosedChecksbyCheckType = 163,
        ClosedChecksbyMealPeriod = 164,
        ClosedChecksbyServer = 165,
        CurrentClockin = 168,
        DiscountDetail = 169,

        ProductMixExport = 170,
        GAAccountActivityDetail = 171,
        GAAccountActivitySummary = 172,
        GAPostingDetail = 173,
        GAPostingSummary = 174,
        GratuityandServiceCharges = 175,
        GratuityandServiceChargeRefunded = 176,
        GratuityandServiceChargeRemoved = 177,
        PMSPostingErrorLog = 178,
        TerminalTenderShift = 179,

        /// <summary>
        /// GrossReceipts180 and GrossReceipts685 are two separate permissions whose names differ
        /// only by the trailing value.
        /// </summary>
        GrossReceipts180 = 180,
        TerminalTender = 181,
        GrossReceiptsbyMealPeriod = 182,
        LaborCostDetail = 184,
        OpenChecks = 185,
        PMSInteractiveChargeDetail = 186,
        TransactionTagSummary = 187,
        ProductMixbyMealPeriod = 188,
        ProductMixbyServer = 189,
        ProductMix = 190,
        ProductMixSummary = 191,
        /// <summary>
        /// ItemMovementwithCost192 pairs with ItemMovementwithCost372 further down; the suffix is
        /// the assigned value and tells the two apart.
        /// </summary>
        ItemMovementwithCost192 = 192,
        /// <summary>
        /// ProductMixwithCost (193) and ProductMixWithCost (675) differ only in the case of one
        /// letter. C# names are case-sensitive, so both compile as separate members, and Enum.Parse
        /// with its default case-sensitive matching maps each spelling to its own value. A lookup
        /// that ignores case cannot tell the two spellings apart.
        /// </summary>
        ProductMixwithCost = 193,
        ProductMixModifiers = 194,
        ProductivityReport = 195,
        RefundChecks = 196,
        Revenue = 197,
        RevenueRefunded = 198,
        RoomChargeDetailbyFolio = 199,
        RoomChargeDetailbyRoom = 200,
        SalesbyServerbyRevenueCategory = 201,
        SalesbyServerSummary = 202,
        SalesTenderbyMealPeriod = 203,
        SalesTenderDetail = 204,
        SalesTenderSummary = 205,
        ServerShiftSalesTipsandGrats = 206,
        ServerSalesTipsGratuitiesSummary = 207,
        OpenChecksbyServer = 208,
        ItemMovementbyProductMixwithCost = 209,
        Taxes210 = 210,
        /// <summary>
        /// Reservedforfutureuse211 and Reservedforfutureuse213 are declared members like any other.
        /// Casting 211 or 213 therefore yields a named value, and Enum.IsDefined returns true for
        /// both.
        /// </summary>
        Reservedforfutureuse211 = 211,
        TaxesRefunded = 212,
        Reservedforfutureuse213 = 213,
        TenderbyCashier = 214,
        TenderbyCashierbyMealPeriod = 215,

        TenderSummary = 216,
        TenderSummarybyMealPeriod = 217,
        VoidSummarybyItem = 218,
        VoidSummarybyServer = 219,
        VoidItembyAuthorizingEmployee = 220,
        ExportPMixSetup = 222,
        FloorPlanLayoutOptions = 223,
        FloorPlanLayouts = 224,
        CashDropBusinessDaySummary = 225,

        CouponSummary = 226,
        RecreateAuditCheck = 227,
        ExportOrderTables = 228,
        ExportOrderTablesSetup = 229,
        /// <summary>
        /// DiscountSummary230 has a twin, DiscountSummary370. The two are distinct values, and the
        /// suffix is the only difference in their names.
        /// </summary>
        DiscountSummary230 = 230,
        GrossReceiptsbyTender = 231,
        GrossReceiptsbyTenderbyMealPeriod = 232,
        CreditCardDetail = 233,
        CouponDetail = 234,
        PostingSummary = 235,
        PostingDetail = 236,
        IRSTips = 237,
        IRSTipbyProfitCenter = 238,
        SecuritybyUserGroups = 242,
        SpecialInstructionsAll = 245,
        SpecialInstructionMenuDetails = 246,
        SpecialInstructionMenuLayout = 247,
        ItemExport = 248,
        ItemImport = 249,
        CompactandRepairDatabasesCompctDBexe = 250,
        ModifiersAssignedKitchenPrinters = 251,
        ModifiersAssignedPriceLevels = 252,
        ModifiersbyModifierID = 253,
        ModifiersbyModifierName = 254,
        VoidedChecks = 255,

        VoidSummarybyVoidReason = 256,
        SQLUpdateStatistics = 257,
        EmployeeServiceCharges = 258,
        EmployeeGratuities = 259,
        FoliosMain = 260,
        RoomMain = 261,
        RoomFolios = 262,
        RoomsAssignedFolios = 263,
        FoliosAssignedRooms = 264,
        ElectronicJournal = 265,
        JobCodesAssignedEmployees = 267,
        JobCodesAssignedDOSOptionButtons = 268,
        CreditCardbyCashier = 270,
        CreditCardbyTender = 271,
        Folios = 272,
        ExportClockDataSetup = 274,
        ClockDataExport = 275,
        /// <summary>
        /// ClosedCheckwithRevenueGroups (276) and ClosedCheckswithRevenueGroups (638) differ by a
        /// single letter s and are separate values.
        /// </summary>
        ClosedCheckwithRevenueGroups = 276,
        FolioImport = 277,
        PurgeClosedChecks = 278,
        Terminals = 279,
        SystemManagementUtilityList = 280,
        KitchenPrinterGroups = 281,
        KitchenPrinterOptionGroupsCopies = 282,
        KitchenPrinterOptionGroupsFormats = 283,
        Devices = 284,
        ScreenItemGroups = 285,
        ScreenShowTerminalGroups = 286,
        TerminalGroupShowItemGroups = 287,
        ItemGroupMain = 288,
        SpecialInstructionMenuShowTerminalGroups = 290,
        TerminalGroupShowScreens = 291,
        UnlinktablesfromCfgRptmodulesunlinkexe = 292,
        TenderPostings = 293,
        ItemsbyItemGroup = 294,
        ItemGroupbyScreens = 295,
        GenericAuthUpdatePostingforOfflineTrans = 296,
        CustomPeriodMain = 297,
        CustomPeriodPeriods = 298,
        ProcessAttributeMain = 299,
        ExportDataworksFiles = 301,
        TaxIncludedGrossReceipts = 302,
        EmployeeDetails = 303,
        GlobalAssignUtility = 304,
        TenderTogglesandOverrides = 305,
        CheckTypeTaxGroups306 = 306,
        CheckTypeGratuities307 = 307,
        CheckTypeMain308 = 308,
        GenericAuthAccountBalances = 309,
        ThemeMain = 310,
        ThemeFonts = 311,
        ThemePalette = 312,
        ThemeTemplates = 313,
        ThemeShowScreens = 314,
        EnterpriseMain = 315,
        Tables = 316,
        TerminalGroupTransitions = 317,
        ConfigureSystemOptions = 318,
        StoreUsers = 319,
        QuickTenderMain = 322,
        EmployeeGroupMain = 323,
        EmployeeGroupEmployees = 324,
        TenderClassMain = 325,

        /// <summary>
        /// ProfitCenterProductivityPeriods326 and ProfitCenterProductivityPeriods343 are two
        /// members with the same base name. The number after each name equals its value.
        /// </summary>
        ProfitCenterProductivityPeriods326 = 326,
        EmployeeEmployeeGroups = 327,
        CashierShiftHistory = 328,
        CashierVoidsandRefunds = 329,
        ClockDetail = 330,
        LaborSummarybyEmployee = 331,
        LaborSummarybyJobCode = 332,
        ServerSalesbyPrimaryJobCode = 333,
        HourlyRevenue = 334,
        ServerSalesRevenuebyTenderClass = 335,
        /// <summary>
        /// SalesProductivity336 pairs with SalesProductivity374. ProfitCenterSummary351 pairs the
        /// same way with ProfitCenterSummary686.
        /// </summary>
        SalesProductivity336 = 336,
        SalesProductivitybyServer = 337,
        GAPostingBalance = 338,
        GATypeBalanceSummary = 339,
        EmployeeGroups = 340,

        GrossReceiptsbyTenderClass = 342,

        ProfitCenterProductivityPeriods343 = 343,
        GratuitySummaryExport = 344,
        RevenueSummaryExport = 345,
        TaxSummaryExport = 346,
        TenderSummaryExport = 347,
        ServerSummaryExport = 348,
        SQLDatabaseBackup = 349,
        SQLDatabaseMaintenance = 350,

        ProfitCenterSummary351 = 351,
        ProfitCenterGroupSummary = 352,
        ExportSummaryDataSetup = 353,
        ClosedChecksbyTable = 354,
        ServerCommissionsDue = 355,
        FloorPlanMain = 356,
        TableLayouts = 357,
        DivisionMain = 358,
        ContainerMain = 359,
        ContainerLayout = 360,
        ContainerItemGroups = 361,
        UserMain = 362,
        EnterpriseLanguages = 363,
        JobCodesOptionButtons = 364,
        EmployeeExport = 365,
        EmployeeImport = 366,
        StoreGroupMain = 367,
        ReportGroupings = 368,
        ReportGroupOverrides = 369,

        DiscountSummary370 = 370,
        GAAccountBalances = 371,
        ItemMovementwithCost372 = 372,
        LaborSummary = 373,
        SalesProductivity374 = 374,
        StorePerformanceSummary = 375,
        /// <summary>
        /// StoreItemMain opens the store-level block at 401. Nothing is declared from 376 to 400.
        /// </summary>
        StoreItemMain = 401,
        StoreItemStorePriceLevels = 402,
        StoreItemChoiceGroups = 403,
        StoreItemKitchenPrinters = 404,
        StoreModifierMain = 405,
        StoreModifierPriceLevels = 406,
        StoreModifierChoiceGroups = 407,
        StoreModifierKitchenPrinters = 408,
        StoreContainerLayout = 409,
        EnterpriseMessages = 410,
        StoreMessages = 411,
        UserMessages = 412,
        StartPageNews = 413,
        StartPageReportLinks = 414,
        StartPageMyLinks = 415,
        CashierPerformanceAudit = 416,
        TerminalProxyUsers = 417,
        GrossReceiptsWithTender = 418,
        SalesSummary = 424,
        SalesSummarywithRevenueDetail = 425,
        CreditCardSummary = 426,
        CreditCardTransactionDetail = 427,
        CreditCardRefundTransactionDetail = 428,
        Tender = 429,
        EmployeePersonal = 430,
        ScreenLayoutOptions = 431,
        ContainerLayoutOptions = 432,
        StoreContainerLayoutOptions = 433,
        StoreContainerMain = 434,
        StoreContainerItemGroups = 435,
        CashierPerformance = 436,
        CheckTenderDetail = 437,
        ProductMixRevenue = 438,
        ProductMixWeight = 439,
        MealPeriodScheduleMain = 440,
        MealPeriodScheduleStartTimes = 441,
        ScreenScheduleMain = 442,
        ScreenScheduleSchedule = 443,
        ProductMixMargin = 444,
        POSTerminalMain = 445,
        POSTerminalServers = 446,
        POSTerminalPeripherals = 447,
        POSTerminalLogins = 448,
        POSTerminalCPF = 449,
        POSTerminalDownload = 450,
        POSTerminalApps = 452,
        POSTerminalServices = 453,
        InterfaceServerMain = 455,
        InterfaceServerServers = 456,
        InterfaceServerCPF = 457,
        InterfaceServerDownload = 459,
        InterfaceServerServices = 461,
        CPFEditorMain = 462,
        POSTerminalUploadFiles = 463,
        PackageMain = 465,
        PackageItems = 466,
        ProductMixRevenuebyOriginatingProfitCenter = 469,
        ProductMixMarginbyOriginatingProfitCenter = 472,

        Users = 474,
        TerminalSalesSummary = 475,
        DiscountDetailwithAdditionalData = 476,
        VATClosedChecks = 477,
        CheckTenderReferenceDetail = 478,
        DailyTaxSummary = 479,
        PurgeTransactions = 480,

        PostingStatus = 481,
        /// <summary>
        /// PermissionGroupMain jumps to 543, so no member exists from 482 to 542. Value 548 is also
        /// skipped between RoleUsers and UserRoles.
        /// </summary>
        PermissionGroupMain = 543,
        PermissionGroupPermissions = 544,
        RoleMain = 545,
        RolePermissionGroups = 546,

        RoleUsers = 547,

        UserRoles = 549,
        CustomerMain = 550,
        BusinessPeriodMain = 551,
        BusinessPeriodManualRoll = 552,
        JobCodesAssignedWindowOptionButtons = 555,
        RefundReturnVoidDetail = 556,
        RefundReturnVoidSummary = 557,
        ReopenedChecks = 558,
        RecreateCheck = 561,
        AuditLogging = 562,
        MembershipMain = 566,
        MembershipProfitCenter = 567,
        TerminalGroupHardware = 568,
        SelectionGroupMain = 569,
        SelectionGroupItems = 570,
        SelectionGroups = 571,
        Packages = 572,
        Memberships = 573,
        /// <summary>
        /// CheckTypeVATGratuities and CheckTypeVATRevenues each appear twice, at 574/576 and
        /// 575/577. Again they are told apart only by the suffix.
        /// </summary>
        CheckTypeVATGratuities574 = 574,
        CheckTypeVATRevenues575 = 575,
        CheckTypeVATGratuities576 = 576,
        CheckTypeVATRevenues577 = 577,
        TerminalTextMain = 578,
        DailySales = 579,
        GratuityandServiceChargeSummary = 600,
        CashierTenderShift = 601,
        TaskSetupMain = 602,

        TaskSetupShowSchedules = 604,
        TaxSummary = 605,
        POSScheduleMain = 606,
        StoreCredentials = 607,
        SalesPerformanceSummary = 608,
        SalesPerformanceDetail = 609,
        MealPeriodSchedules = 610,
        ScreenSchedules = 611,
        PermissionGroups = 612,
        Roles = 613,
        ProfilerSummary = 614,
        Coupons = 615,
        EntertainmentTaxClosedCheck = 616,
        EntertainmentTaxSummary = 617,
        Options = 619,
        SMUGoOnline = 620,
        SMUGoOffline = 621,
        SMULockTerminal = 622,
        SMUUnLockTerminal = 623,
        SMURebootTerminal = 624,
        SMUResetXZTerminalReports = 625,
        SMU86Item = 626,
        SMUUn86Item = 627,
        Translationalltabs = 628,
        GiftCardMain = 629,

        TranslatedTexts = 630,
        NonTranslatedTexts = 631,
        ServiceManagerProxyMain = 632,
        ItemSKUCodes = 633,
        StoreItemSKUCodes = 634,
        ClosedCheckswithRevenueGroups = 638,
        GiftCardTransactionDetail = 639,
        TerminalTextGuestInformation = 640,
        RollBusinessPeriod = 641,
        PurgeUniqueChecks = 642,
        RoomsDownload = 643,
        PurgePaymentCardSettlement = 645,
        UsersLastLogin = 646,
        PMSSettlementsSP = 647,
        CreditCardSettlementsSP = 648,
        CampusCardSettlementsSP = 649,
        WalletSettlement = 650,
        PurgeBusinessDetailTransactions = 651,
        PurgeBusinessSummaryTransactions = 652,
        PurgeAuditLoggingTrackTables = 653,
        PrepareTerminalDataAllslow = 654,
        BonusCodeMain = 655,
        LoyaltyEarnedTransactionDetail = 656,
        LoyaltyRedeemedTransactionDetail = 657,
        CheckTypePercentageGratuities = 658,
        CheckTypeFixedGratuities = 659,
        KitchenPrinterRoutingMain = 660,
        KitchenPrinterRoutingPrinters = 661,
        KitchenPrinterGroupStartTimes = 662,
        GeneralLedgerMapping = 663,
        GeneralLedgerExport = 664,
        KitchenVideoCategoryMain = 665,
        KitchenVideoDepartmentMain = 666,
        ItemKitchenVideo = 667,
        StoreItemKitchenVideo = 668,
        POSLicensing = 670,
        PriceChangeUtility = 671,
        LogSummary = 672,
        OrderTableExportVintage = 673,
        DataworksExportVintage = 674,
        ProductMixWithCost = 675,
        MoveSKUFiles = 676,
        ProductMixExportMaintenance = 677,
        LayoutExport = 678,
        LayoutImport = 679,
        /// <summary>
        /// ImageLibrary680 and ImageLibrary682 are separate members with
        /// ItemsAssignedStorePriceLevelOverrides (681) between them.
        /// </summary>
        ImageLibrary680 = 680,
        ItemsAssignedStorePriceLevelOverrides = 681,
        ImageLibrary682 = 682,
        ItemStorePriceLevels = 683,
        ServerSales = 684,
        GrossReceipts685 = 685,
        ProfitCenterSummary686 = 686,
        TipTransferDetail = 687,
        SpecialInstructionExport = 688,
        SpecialInstructionImport = 689,
        ReceiptPrinterMain = 690,
        ProfitCenterReceiptPrinter = 691,
        ChoiceGroupExport = 692,
        ChoiceGroupImport = 693,
        ServerTipsandSalesExport = 694,
        ModifierExport = 695,
        ModifierImport = 696,
        VATProductMixRevenue = 697,
        VATProductMixRevenuebyOriginatingProfitCtr = 698,
        PaymentProcessingMain = 699,
        PaymentprocessingSettings = 700,
        VATSalesSummarywithRevenueDetail = 701,
        PrepareTerminalDataforAllStores = 702,
        PaymentProcessing = 704,
        CreditCardException = 707,
        EnterpriseOverrides = 708,
        SyncEnterprises = 709,
        EnterpriseCCMMode = 710,
        BanquetExport = 711,
        ItemGroupScreenPriority = 712,
        TerminalScriptsMain = 713,
        FiscalTaxDetail = 714,
        DelagetExport = 715,
        PuertoRicoHaciendaExport = 716,
        FoodServiceLoyaltyItemExport = 717,
        ClosedCheckswithCoverCount = 718,
        OpenItemDetail = 719,
        ArabicExport = 720,
        WinRetailExport = 721,
        RemovePersonalData = 722,
        ClosedCheckwithGuestID = 723,
        ThailandDetailTax = 724,
        ThailandSummaryTax = 725,
        NonTaxableItemDetail = 726,
        LockoutPeriodMain = 727,
        LockoutPeriodDateTime = 728,
        LockoutPeriodProductClasses = 729,
        LockoutPeriodProfitCenters = 730,
        ProfitCenterShowLockoutPeriods = 731,
        ProductClassShowLockoutPeriods = 732,
        LockoutPeriodCheckDetail = 733,
        PostingError = 734,
        GermanElectronicJournalExport = 735,
        TierLevelMain = 736,
        TierLevelShowDiscounts = 737,
        DiscountRulesMain = 738,
        DiscountRulesSchedule = 739,
        DiscountRulesShowDiscounts = 740,
        DiscountRulesEligiblity = 741,
        StoreEmailConfiguration = 742,
        LicensingActivity = 743,
        AdapterConfigurationsMain = 744,
        AdapterConfigurationsSettings = 745,
        PhilippinesVATClosedChecks = 746,
        PhilippinesTerminalSalesSummaryZReading = 747,
        PhilippinesBIRSalesSummary = 749,

        // Stuff for GPIO inventory count.
        InventoryValuation = 821,
        BarStockMain = 822,
        BarStockMapping = 823,
        StockItemsAdd = 824,
        StockItemsTransfer = 825,
        StockItemsReduce = 826,
        UpdateBarStock = 827,
        UnitType = 828,
        EnterprisePasswordConfiguration = 829,
        SoftwareManagement = 830,
        GenericAuthExpandedExport = 831,
        UpdateDimensions = 832,
        PMSSettlementPostings = 835,
        PMSSettlementStatus = 836,
        PurgePMSSettlementPostings = 838,
        SFTPConfiguration = 842,
        SFTPConfigurationSystemSSHKey = 843,
        PriceScheduleStartTask = 844,
        PriceScheduleEndTask = 845,
        SchedulePriceChangeMain = 846,
        SchedulePriceChangeShowSchedule = 847,
        SchedulePriceChangePriceChange = 848,
        HRIDelagatSalespollingExport = 850,

        SalesBalanceReport = 856,

        ServerSalesByItemsAdded = 857,

        IGBuyStoreSettingsMain = 858,

        IGBuyStoreSettingsPriceContext = 859,

        StorePlatform = 865,

        IGBuyDaypartsMain = 866,

        CheckTenderDetailwithCasinoInformation = 868,

        PurgePatronDetails = 869,

        BarcodeLabels = 872,

        IGBuyMenusMain = 874,

        IGBuyMenusCategory = 875,

        PhilippinesTerminalSalesSummaryXReading = 876,

        IGBuyConceptsMain = 877,

        IGBuyConceptsKioskTheme = 878,

        IGBuyConceptsOnDemand = 879,

        IGBuyConceptsBuyMenus = 880,

        IGBuyStoreSettingsKDS = 882,

        IGBuyDeviceConfigurationMain = 884,

        IGBuyDeviceConfigurationHardware = 885,

        IGBuyDeviceConfigurationOrders = 886,

        IGBuyDeviceConfigurationScreenSaver = 887,

        IGBuyDeviceConfigurationRouting = 888,

        IGBuyDeviceConfigurationOverview = 889,

        IGBuyDeviceConfigurationStart = 890,

        IGBuyDeviceConfigurationPayment = 891,

        IGBuyDeviceConfigurationSchedule = 892,

        ClosedChecksPostingsForm = 893,

        FiscalSettlementPostings = 895,

        VATGAAccountActivityRevenueDetail = 896,

        /// <summary>
        /// OrderTableExportBusinessPeriod (941) follows 896, so 897 to 940 have no member.
        /// </summary>
        OrderTableExportBusinessPeriod = 941,
        EnterpriseSettings = 942,
        DownloadsMain = 997,
        GAExportSimplified = 998,
        BanquetExportSimplified = 999,
        UserMainAccountisdisabled = 1000,
        PhilippinesCheckReceiptExport = 1002,
        PermissionLevelMain = 1003,
        PermissionLevelPermissions = 1004,
        POSTerminalSoftware = 1006,
        IGBuyDomainGroupsMain = 1007,
        IGBuyLabelsMain = 1008,
        IGBuyCommunicationsMain = 1009,
        IGBuyDomainGroupsStores = 1010,
        IGBuyDomainGroupsThemes = 1011,
        IGBuyDomainGroupsStart = 1012,
        IGBuyGlobalKioskMain = 1013,
        IGBuyPaymentandLoyaltyMain = 1015,
        IGBuyUtilitiesMain = 1016,
        IGBuyKitchenOperationsMain = 1017,
        IGBuyMenuBoardsMain = 1018,
        IGBuyMenuBoardItemDetailsMain = 1019,
        GenericAuthImportExpanded = 1020,
        IGBuyOrderStatusMain = 1021,
        IGBuyMenuBoardProfilesMain = 1022,
        IGBuyMenuBoardProfilesDevice = 1023,
        IGBuyMenuBoardContentsMain = 1025,
        IGBuyLicensingMain = 1026,
        IGBuyDomainGroupsEnterpriseMain = 1027,
        IGBuyUtilitiesItemImporttoIG = 1028,
        EnterprisePlatform = 1029,
        StoreBuyMapping = 1030,
        StoreCustomerNumber = 1031,
        PromotionMain = 1032,
        StoreTripleJump = 1043,
        FiscalClosedCheck = 1045,
        IncidentRefusalRecord = 1055,
        OpenChecksIncidentRefusalRecord = 1064,

        /// <summary>
        /// Literals (970) is declared after members valued above 1000. Its value comes from the
        /// initializer, not from its position. Enum.GetValues returns members sorted by value, so
        /// Literals appears there between 942 and 997.
        /// </summary>
        Literals = 970,

        SMUDailyFiscalReceipt = 1058,

        SMUMonthlyFiscalReceipt = 1059,

        SMUYearlyFiscalReceipt = 1060,

        SMUArchiveFiscalRequest = 1061,

        GalleyDisplayProfile = 1072,

        BarcodeLabelSettings = 1075,

        NexusMain = 1076,

        /// <summary>
        /// SMUKioskGoOnline and SMUKioskGoOffline (1128, 1129) are declared before the 1079 to 1085
        /// entries. Declaration position does not affect any value because every member is
        /// explicitly numbered.
        /// </summary>
        SMUKioskGoOnline = 1128,
        SMUKioskGoOffline = 1129,
        APACDiscountDetail = 1079,
        APACDiscountSummary = 1080,
        APACGAAccountActivityDetail = 1081,
        APACLoyaltyEarnedDetail = 1082,
        APACClosedChecks = 1083,
        APACACSCLogDetail = 1084,
        APACDiscountDetailWithAdditionalData = 1085,
        GiftCardSettlement = 1135,
        SmartCook = 1162,
        APACClosedChecksWithRevenue = 1404,
        PurgePMSSettlementTable = 1424,
        /// <summary>
        /// The purge members here are listed out of numeric order: 1588, 1595, 1589, 1590, 1591.
        /// Each value is fixed by its initializer, so reordering these lines changes nothing.
        /// </summary>
        PurgeOpenChecksByCheckNumber = 1588,
        PurgeOpenChecksByPc = 1595,
        PurgeClosedChecksByPc = 1589,
        PurgeEmployeeDataById = 1590,
        PurgeTerminalDataById = 1591,
        /// <summary>
        /// CheckTenderDetailExport, 1605, is the largest value declared. It sits well inside the
        /// range of int, the default underlying type of this enum.
        /// </summary>
        CheckTenderDetailExport = 1605,
    }
}

namespace DalveRio.DomainObjects
{
    /// <summary>
    /// Sort direction with signed values: casting ASC gives 1 and DESC gives -1. The int value can
    /// therefore scale a comparison result; for example, -1 * 5 = -5 turns a positive ascending
    /// result negative. default(SortOrder) is 0, which is neither direction.
    /// </summary>
    public enum SortOrder
    {
        ASC = 1,
        DESC = -1
    }
}

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Reservation states numbered 1 to 5. The default value of a field of this type is 0, which is
	/// not a declared status, so such a field holds no valid status until one is assigned. The
	/// semicolon after the closing brace is allowed by C# and has no effect.
	/// </summary>
	public enum ReservationStatus
	{
		CONFIRMED = 1,
		CANCELLED = 2,
		ARRIVED = 3,
		SEATED = 4,
		NOSHOW = 5
	};
}
namespace DalveRio.DomainObjects
{

	/// <summary>
	/// Workstation profile kinds. Unknown is 0, so an unassigned field or default(ProfileType)
	/// reads as Unknown rather than as an unnamed number.
	/// </summary>
	public enum ProfileType
	{
		Unknown = 0,
		DOSTerminal = 1, 
		WTATerminal = 2,
		ManagerWorkstation = 3,
		InterfaceServer = 4,
		ServiceManagerProxy = 5,
		/// <summary>
		/// GalleyDisplay is 70 while the other kinds run 0 to 5. A stored value from 6 to 69 casts
		/// to an unnamed ProfileType, and Enum.IsDefined returns false for it.
		/// </summary>
		GalleyDisplay = 70
	}
}
namespace DalveRio.DomainObjects.BusinessPeriod
{
    /// <summary>
    /// Repeat frequency for business periods, with values 0 to 2. The trailing comma after Weekly
    /// is allowed by C# and adds no member.
    /// </summary>
    [Serializable]
    public enum RepeatFrequencyType
    {
        /// <summary>
        /// OneTime is 0, so an unassigned field or default(RepeatFrequencyType) means OneTime
        /// rather than an unset value.
        /// </summary>
        OneTime = 0, 
        Daily = 1,         
        Weekly = 2,
    }
}
namespace DalveRio.DomainObjects.SMU
{
	/// <summary>
	/// Represents colors for SMU client application system states.
	/// </summary>
	public enum OnlineStatusColor : byte
	{		
		/// <summary>
		/// The byte underlying type stores each color in one byte, and Red, being 0, is the
		/// default. Casting an int such as 5 yields an unnamed color. For a non-constant int in an
		/// unchecked context, 258 is truncated to its low byte, 2, and reads as Green.
		/// </summary>
		Red = 0,
		Yellow = 1,
		Green = 2,
		DarkGreen = 3,
		DarkRed = 4
	}
}
