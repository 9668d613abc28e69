namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Enums have related terminal.cs constants for simple use
    /// like if(terminal.TaxOnGrossSubTotals), maybe some
    /// other method can be created. Eventually some could
    /// pick this up from a table.
    /// </summary>
    public enum TerminalOptionValue
    {
        /// <summary>
        /// Each member name carries the option number, so a lookup reads as the option; the numeric
        /// value is what is stored, and it does not always match the number in the name.
        /// </summary>
        DoNotSendToVideo = 147,
        SendOrdersToKitchenPrinters = 152,
        TO_185_Calc_Tax_On_Gross_Subtot = 185,
        TO_191_Tax_On_Gratuity = 191,
        TO_192_Tax_On_ServiceCharge = 192,
        /// <summary>
        /// The name says 290 but the stored value is 279, so any lookup uses 279, not 290.
        /// </summary>
        TO_290_UseLocalShiftServices = 279,
        TO_290_IcdEnabled = 290,
        TO_291_IcdAnyProfitCenterForGroup = 291,
        TO_292_IcdShowReportAtSignOn = 292,
        TO_293_IcdAuto86 = 293,
        TO_294_IcdGalleyModeEnabled = 294,
        TO_296_IcdExtraSeatingPrompts = 296,
        TO_297_IcdGalleyUseIgGmcDisplay = 297,
        TO_298_IcdGalleyAssignItemModifiers = 298,
        /// <summary>
        /// The name says 379 but the stored value is 397, so any lookup uses 397.
        /// </summary>
        TO_379_Post_Rev_Amounts_To_PMS = 397,
        TO_530_86_Store_Level = 530,
        TO_1313_OrderApiIcdUse_Warn = 1313,
        TO_1314_IcdUseTrackedGroupTo86 = 1314,
        TO_1494_PrintOnlineClosedOrder = 1494,
        _1220_SVCCG_PAYABLE_API = 1220,
        /// <summary>
        /// Options that 001 reads whose numbers are not known here take the free block from 1900.
        /// </summary>
        GratuityCalcContrarySubtotal = 1900,
        ServiceChargeCalcContrarySubtotal = 1901,
        GratuityCalcIncludeDiscount = 1902,
        ICDProcessLvl1 = 1903,
        ICDDisableLvl2x9 = 1904,
        OrderReceiptSupportQuickPayTerminal = 1905,
        OrderReceiptShowTableBeforeServer = 1906,
        OrderReceiptPrintBarCodeOrderOpen = 1907,
        OrderReceiptPrintBarCodeOrderClose = 1908,
        OrdLargePrnOrdN = 1909,
        TerminalShowEmployeeId = 1910,
        TerminalUseMultipleReceiptLanguages = 1911,
        TerminalEnableReceiptPrintingDiscountCustomData = 1912,
        RetryFailedPrints = 1913,
        UseDetailedWeightUnits = 1914,
        FutureIntegration_DCOLumbusLoyalty = 1915,
        HotelCompTaxExempt = 1916,
        PensionerCompTaxExempt = 1917,
        ClearPrintAtTimeOfVoid = 1918,
        AllowVoidBeforeTransferServer = 1919,
        ReduceDefAccruals = 1920,
    }

    /// <summary>
    /// Values are not bit flags: Never is 3, so testing the ManagerOverride bit with a mask would
    /// also match Never.
    /// </summary>
    public enum VerifyManulaEntryCode
    {
        /// <summary>
        /// Not defined.
        /// </summary>
        None = 0,

        /// <summary>
        /// Always verify.
        /// </summary>
        Always = 1,

        /// <summary>
        /// Like an enum flag, could be checked with ((int) code & code == (int) code)
        /// </summary>
        ManagerOverride = 2,

        /// <summary>
        /// Turn verification off.
        /// </summary>
        Never = 3
    };
}
