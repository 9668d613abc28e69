/*
 * Links one profit center id to one profit center group id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class ProfitCenterProfitGroup
    {
        public int ProfitCenterId { get; set; }

        public int ProfitCenterGroupId { get; set; }
    }
}
