namespace DalveRio.Pos.Terminal.Configuration
{

    /// <summary>
    /// Printing format line for a kitchen printer device, with decoded flags.
    /// </summary>
    public class KitchenPrinterFormat
    {
        #region --- Properties ---
        public int DeviceId { get; set; }
        public byte FormatId { get; set; }
        /// <summary>
        /// Expected range is 101-500.
        /// </summary>
        public short FormatCode { get; set; }//101-500
        public string FormatLabel { get; set; }

        //true if the print status flag is set to 1 
        public bool IsPrint { get; set; }

        //meaningful values are 0,1,3
        public byte ColorCode { get; set; }

        //meaningful values are 0,1,2
        public byte CharacterSizeCode { get; set; }

        //true if the add line flag is set to 1
        public bool IsAddLine { get; set; }

        #endregion Properties
    }
}
