namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// The type of person the tip/gratuity or service charge is being
    /// directed to.
    /// </summary>
    /// <remarks>
    /// should only extend this enum via recompile, any changes to this enum should support the OemValue and not just the Enum Value.
    /// </remarks>
    public enum GratuityAllocationType : byte
    {
        /// <summary>
        /// Server. Person who rang up the order.
        /// </summary>
        Server = 0,
        
        /// <summary>
        /// Cashier. Person who closed the order.
        /// </summary>
        Cashier = 1,
        
        /// <summary>
        /// Employee, selected by the user from a list of available employees clocked in.
        /// </summary>
        Employee = 2,
        
        /// <summary>
        /// House gratuity.
        /// </summary>
        House = 3,
        Clearing = 4
    }
}
