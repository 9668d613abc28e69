/*
 * Holds two order enums: numeric error codes for order operations, and a three-value order save
 * state.
 */
namespace DalveRio.Pos.Terminal.Transactions
{
    /// <summary>
    /// Values are explicit and not in listing order; for example, DiscountAlreadyExclusive is 146
    /// but follows 151 and 155. Zero means success, and 107, 111, 136 and 139 through 167 are each
    /// used exactly once.
    /// </summary>
    public enum OrderErrorCodes
    {
        Success = 0,
        CheckNotFound = 107,
        InvalidInput = 111,
        ItemIs86Eed = 136,
        DiscountOneOnly = 139,
        DiscountNoMenuItems = 140,
        DiscountNoRevGroups = 141,
        DiscountRevGroupUsed = 142,
        DiscountNotApplicable = 143,
        DiscountInvalidProfitCenter = 144,
        DiscountMaxExceeded = 145,
        DiscountItemCannotAddExclusive = 151,
        DiscountItemAlreadyHasExclusive = 155,
        DiscountAlreadyExclusive = 146,
        DiscountMustBeExclusive = 147,
        DiscountItemPriceZero = 150,
        OrderMaxExceeded = 148,
        OrderArrayBounds = 149,
        OrderContainsPreAuths = 152,
        CheckLevelDiscountMisuse = 153,
        MenuItemOutsideListBounds = 154,
        DiscountCannotApplyExclusive = 156,
        DiscountMatchNotFound = 157,
        DiscountConfigurationNotFound = 158,
        NotSupportedFunctionality = 159,
        NumberExceedsMaximumAcceptedAmount = 160,
        TotalOutOfBounds = 161,
        IncorrectOrderOpenTipAmount = 162,
        ItemNonWeightedException = 163,
        InvalidItemTareWeight = 164,
        VatRateNotFoundForItem = 165,
        Item86Error = 166,
        /// <summary>
        /// This is the highest value in use, so the next free code above the range is 168; 137 and
        /// 138 are also unused.
        /// </summary>
        IcdCutoffExceeded = 167
    }

    /// <summary>
    /// Order state flag.
    /// </summary>
    public enum OrderState
    {
        /// <summary>
        /// Not saved yet.
        /// </summary>
        New = 0,

        /// <summary>
        /// The order has been modified in the database.
        /// </summary>
        Modified = 1,

        /// <summary>
        /// The order has been closed.
        /// </summary>
        Closed = 2
    }
}
