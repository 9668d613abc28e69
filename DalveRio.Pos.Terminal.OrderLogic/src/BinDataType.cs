namespace DalveRio.Pos.Terminal.OrderLogic
{
    /// <summary>
    /// Kinds of data held in check bins; numbering starts at 1, leaving 0 outside the enum.
    /// </summary>
    public enum BinDataType
    {
        /// <summary>
        /// Count
        /// </summary>
        CHECK_BIN_DATA_COUNT = 1,

        /// <summary>
        /// Id
        /// </summary>
        CHECK_BIN_DATA_ID,

        /// <summary>
        /// Amount
        /// </summary>
        CHECK_BIN_DATA_AMOUNT,

        /// <summary>
        /// Quantity
        /// </summary>
        CHECK_BIN_DATA_QUANTITY
    }
}
