/*
 * Reply carrying only a kitchen job id.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    public class KitchenScheduleResponse
    {
        public int JobId { get; set; }
    }
}
