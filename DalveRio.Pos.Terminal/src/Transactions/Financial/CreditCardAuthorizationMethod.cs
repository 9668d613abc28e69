namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Values here map 1:1 with the OEM Values saved in the TLOG.AdjudicationMethod table.
    /// </summary>
    /// <remarks>
    /// should only extend this enum via recompile, any changes to this enum should support the OemValue and not just the Enum Value.
    /// 
    /// Also, this is a byte because it is intended to be a 1:1 with TLOG.AdjudicationMethod which is type tinyint.
    /// https://www.tutorialspoint.com/How-to-get-tinyint-data-type-of-SQL-Server-in-C-Sharp
    /// </remarks>
    public enum CreditCardAuthorizationMethod : byte
    {
        /// <summary>
        /// Values are the character codes of the digits, not the digits, so NotSettled is stored as
        /// 48, not 0.
        /// </summary>
        NotSettled = (byte) '0',
        AgencyReferral = (byte) '1',
        AlreadySettled = (byte) '2',
        /// <summary>
        /// OfflineMode is stored as the code of '3', which is 51.
        /// </summary>
        OfflineMode = (byte) '3'
    }
}
