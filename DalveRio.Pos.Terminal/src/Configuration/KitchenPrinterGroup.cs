namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// The structure which represents record in the TRMT_KP_Group table. This structure holds
    /// information about kitchen printing group at the terminal  
    /// </summary>
    public class KitchenPrinterGroup
    {
        #region --- Properties ---
        /// <summary>
        ///  The unique number attached to the group and also foreign key to the GEN_Terminal entity.
        /// </summary>
        public int GroupId { get; set; }
        /// <summary>
        /// A code used to define an alternate printing behavior for particular kitchen printing group.
        /// It is a foreign key to SYCT_KP_AlternatPrtCode
        /// </summary>
        public byte AlternatePrintingCode { get; set; }
        /// <summary>
        /// Terminal identification number to which kitchen recall printer group is attached
        /// </summary>
        public int TerminalId { get; set; }
        #endregion
    }
}
