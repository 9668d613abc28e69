using System.ComponentModel.DataAnnotations;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class OrderDeliveryInfo
    {
        /// <summary>
        /// Maximum lengths used by the validation attributes below.
        /// </summary>
        private const int length20 = 20;
        private const int length60 = 60;

        /// <summary>
        /// Text indicating the order delivery type (e.g. Phone-in, Mail-in, Web)
        /// </summary>
        [MaxLength(length20, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string Type { get; set; }

        /// <summary>
        /// Text indicating the order delivery address (e.g. 100 Main Street, Springfield)
        /// </summary>
        [MaxLength(length60, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string Address { get; set; }

        /// <summary>
        /// The postal code of the order delivery location
        /// </summary>
        [MaxLength(length20, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string PostalCode { get; set; }

        /// <summary>
        /// The phone number on which to contact for the order delivery location
        /// </summary>
        [Phone()]
        public string Phone { get; set; }

        /// <summary>
        /// The pickup time at which the customer should arrive by to collect the order. The time zone shall be presented in the relative time zone format (e.g., EST, CST, PST).
        /// </summary>
        [MaxLength(length20, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string PickUpTime { get; set; }

        /// <summary>
        /// Is cutlery enabled or disabled (e.g., true or false).
        /// </summary>
        public string Cutlery { get; set; }
    }
}
