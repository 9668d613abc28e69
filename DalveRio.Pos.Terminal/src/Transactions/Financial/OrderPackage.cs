namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// A package sold on an order, with its price in minor units, its quantity and the item used
    /// for product mix.
    /// </summary>
    public class OrderPackage : IConfigurationObject
    {
        /// <summary>
        /// The id of the package
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The name of the package.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The pmix id associated with this package.
        /// </summary>
        public OrderItem PmixItem { get; set; }

        /// <summary>
        /// The price of the package.
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// The quantity of the package.
        /// </summary>
        public int Quantity { get; set; }

        public KitchenPrintState KitchenVideoState { get; set; }
    }
}
