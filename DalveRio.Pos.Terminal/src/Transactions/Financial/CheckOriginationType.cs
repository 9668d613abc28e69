namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Values here map 1:1 with the OEM Values saved in the TLOG.AdjudicationMethod table.
    /// </summary>
    /// <remarks>
    /// should only extend this enum via recompile, any changes to this enum should support the OemValue and not just the Enum Value.
    /// 
    /// Also, this is a byte because it is intended to be a 1:1 with TLOG.OriginationType which is type tinyint.
    /// https://www.tutorialspoint.com/How-to-get-tinyint-data-type-of-SQL-Server-in-C-Sharp
    /// </remarks>

    public enum CheckOriginationType : byte
    {
        /// <summary>
        /// Values are stored in a tinyint column, so each must fit in a byte and must not be
        /// renumbered.
        /// </summary>
        Unknown = 0,
        Pta = 1,
        TPG = 2,
        ATPG = 3,
        OrderWebApi = 4,
        TenderCheckWebApi = 5,
        /// <summary>
        /// Adding a value needs a matching stored value in the table.
        /// </summary>
        DeviceAgnosticPta = 6
    }
}
