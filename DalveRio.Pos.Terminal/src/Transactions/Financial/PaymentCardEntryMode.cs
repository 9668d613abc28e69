namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// How the card was entered.
    /// </summary>
    public enum PaymentCardEntryMode : byte
    {
        /// <summary>
        /// Stored as a byte; zero means the entry mode is unknown.
        /// </summary>
        Unknown = 0,
        Manual = 1,
        MSR = 2,
        RFID = 3,
        Chip = 4,
    }
}
