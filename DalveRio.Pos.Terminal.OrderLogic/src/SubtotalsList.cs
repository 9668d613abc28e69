namespace DalveRio.Pos.Terminal.OrderLogic
{
    /// <summary>
    /// Subtotal types of OrderCalculator.GetSubtotAmount beyond its CHECK_SUBTOT_TYPE constants.
    /// </summary>
    public enum SubtotalsList
    {
        /// <summary>
        /// Payments already made with casino points.
        /// </summary>
        POINT_REDEMPTIONS = 110
    }
}
