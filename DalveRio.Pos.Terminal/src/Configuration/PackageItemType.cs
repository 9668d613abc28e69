namespace DalveRio.Pos.Terminal.Configuration {
    /// <summary>
    /// A type of item included in a package.
    /// </summary>
    public enum PackageItemType : int {
        /// <summary>
        /// There is no zero member, so a default-initialised value matches neither name.
        /// </summary>
        Item = 1, 
        SelectionGroup = 2,
    }
}
