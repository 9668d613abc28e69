/*
 * Bundles a print schedule and a video schedule into one kitchen job; both are marked required, so
 * validation rejects a job where either is null.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    public class KitchenOrderJob
    {
        [DataMember(IsRequired = true)]
        [Required]
        public PrintSchedule PrintSchedule { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        public VideoSchedule VideoSchedule { get; set; }
    }
}
