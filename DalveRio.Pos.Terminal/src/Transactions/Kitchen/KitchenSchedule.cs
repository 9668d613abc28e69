/*
 * Generic kitchen job envelope: retry, run-now and on-the-fly flags, a scheduled time, a job id
 * and a required TData payload.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    [DataContract]
    public class KitchenSchedule<TData>
    {
        /// <summary>
        /// Protected, so only subclasses are constructed. IsRunNow starts true here, but a
        /// serializer that skips constructors, as DataContractSerializer does, leaves it false when
        /// the field is absent.
        /// </summary>
        protected KitchenSchedule()
        {
            IsRunNow = true;
        }

        [DataMember]
        public bool Retry { get; set; }

        [DataMember]
        public bool IsRunNow { get; set; }   // (default true)

        [DataMember]
        public int ScheduledTime { get; set; }

        [DataMember]
        public int JobId { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        public TData Data { get; set; }

        [DataMember]
        public bool IsOnTheFly { get; set; }
    }
}
