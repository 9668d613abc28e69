namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Encapsulates a single Membership item as inherited/associated from the Menu.
    /// </summary>
    public class Membership
    {
        #region --- Properties ---

        /// <summary>
        /// Identifier of the Membership within the Menu. This is unique within a site. 
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Membership code shown or entered for the membership.
        /// </summary>
        public string Code { get; set; }
        #endregion
    }
}
