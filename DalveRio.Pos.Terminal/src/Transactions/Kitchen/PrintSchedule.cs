/*
 * A kitchen schedule whose payload is a PrintData ticket.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    using System.Runtime.Serialization;

    [DataContract]
    public class PrintSchedule : KitchenSchedule<PrintData>
    {
    }
}
