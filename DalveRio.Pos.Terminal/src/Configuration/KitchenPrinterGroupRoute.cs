namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// The structure which represents record in the TRMT_KP_GroupRoute table. This structure holds
    /// information about alternate kitchen printing group at the terminal.  
    /// </summary>
    public class KitchenPrinterGroupRoute
    {
        #region --- Properties ---

        /// <summary>
        /// The unique number attached to the group and also a foreign key to the TRMT_KP_Group entity.
        /// </summary>
        public int GroupId { get; set; }
        /// <summary>
        /// The unique number attached to the alternate kitchen printing route 
        /// </summary>
        public int RouteId { get; set; }
        #endregion Properties
    }

}
