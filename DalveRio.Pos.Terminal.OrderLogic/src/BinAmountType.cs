namespace DalveRio.Pos.Terminal.OrderLogic
{
    /// <summary>
    /// Kinds of amount held in check bins; members start at 1, so the default value 0 is not a
    /// member.
    /// </summary>
    public enum BinAmountType
    {
        /// <summary>
        /// Item Sales
        /// </summary>
        CHECK_BIN_GROSS_SALES = 1,

        /// <summary>
        /// Discount
        /// </summary>
        CHECK_BIN_DISCOUNT,

        /// <summary>
        /// Tax
        /// </summary>
        CHECK_BIN_TAX,

        /// <summary>
        /// Gratuity
        /// </summary>
        CHECK_BIN_GRATUITY,

        /// <summary>
        /// Service Charge
        /// </summary>
        CHECK_BIN_SERVICE_CHARGE,

        /// <summary>
        /// Manual Tip
        /// </summary>
        CHECK_BIN_TIP,

        /// <summary>
        /// Rounding
        /// </summary>
        CHECK_BIN_ROUND,

        /// <summary>
        /// Vat Sales
        /// </summary>
        CHECK_BIN_VAT_SALES,

        /// <summary>
        /// Vat Tax
        /// </summary>
        CHECK_BIN_VAT_TAX,

        /// <summary>
        /// Vat Discount
        /// </summary>
        CHECK_BIN_VAT_DISCOUNT,

        /// <summary>
        /// Reverse HST Tax amount
        /// </summary>
        CHECK_BIN_REV_TAX_TI,
    }
}
