namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// The structure which represents record in the TRMT_KP_CopyBehavior table. This structure holds
    /// information about each printed ticket and its behavior while printing on routes.
    /// </summary>
    public class KitchenPrinterCopyBehavior
    {
        #region --- Properties ---

        /// <summary>
        /// The unique number representing kitchen printer device this line copy behavior
        /// is associated with.
        /// </summary>
        public int DeviceId { get; set; }
        /// <summary>
        /// Copy sequence represents the number of copies of a current kitchen ticket
        /// the terminal should print to the route.
        /// </summary>
        public byte CopySequence { get; set; }
        /// <summary>
        /// Copy sorting code represents the way terminal should sort the copy sequence records
        /// </summary>
        public byte CopySortCode { get; set; }
        /// <summary>
        /// Number of lines to skip before next printout after last line of each copy (used in conjuction with the
        /// cut code)
        /// </summary>
        public byte NumberLinesBefore { get; set; }
        /// <summary>
        /// Number of lines to skip after printout of last line of each copy (used in conjunction with the cut
        /// code).
        /// </summary>
        public byte NumberLinesAfter { get; set; }
        /// <summary>
        /// Extra code represents which extra copy of the kitchen printer this copy bahavior record is
        /// being refered to
        /// </summary>
        public byte ExtraCodeId { get; set; }
        /// <summary>
        /// Flag indicating whether the routing head should print or not.
        /// Key given to other entity
        /// </summary>
        public bool IsPrintHeader { get; set; }
        /// <summary>
        /// Beep flag indicating if the buzzer should beep on the ticket.
        /// </summary>
        public bool IsBeep { get; set; }
        /// <summary>
        /// In case of last ptrint job, perform cut/copy function on kitchen printer
        /// </summary>
        public bool IsCutCopy { get; set; }
        /// <summary>
        /// consolidate modifiers in the route head
        /// </summary>
        public bool IsModConsolidate { get; set; }

        #endregion Properties
    }
}
