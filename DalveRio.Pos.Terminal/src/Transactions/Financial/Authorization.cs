/*
 * Plain data for an authorization's tender and tip amounts, held as strings, and for guest
 * details; data-annotation validation limits the guest name to 20 characters and expects a
 * phone-number format.
 */
using System.ComponentModel.DataAnnotations;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class AuthorizationAmount
    {
        public string TenderAmount { get; set; }

        public string TipAmount { get; set; }
    }

    public class GuestInfo
    {
        public string Id { get; set; }

        [MaxLength(20, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string Name { get; set; }

        public string Tier { get; set; }

        [Phone()]
        public string Phone { get; set; }
    }
}
