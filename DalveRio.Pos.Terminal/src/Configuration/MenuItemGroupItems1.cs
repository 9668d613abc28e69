namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Lookup Actions
    /// </summary>
    public class MenuItemGroupItems1
    {
        #region --- Properties ---
        /// <summary>
        /// Identifier of the Object.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Identifier of the Object Type.
        /// </summary>
        public int ObjectTypeId { get; set; }
        /// <summary>
        /// Identifier of the Object.
        /// </summary>
        public int ObjectId { get; set; }
        /// <summary>
        /// Contains the sequence ID of the Object.
        /// </summary>
        public short ObjectSequenceId { get; set; }
        /// <summary>
        /// Contains future information.
        /// </summary>
        public byte[] Future { get; set; }

        #endregion
    }
}
