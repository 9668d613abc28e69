/*
 * A KitchenSchedule specialized to VideoData, with no members of its own.
 */
using System.Runtime.Serialization;

namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    [DataContract]
    public class VideoSchedule : KitchenSchedule<VideoData>
    {

    }
}
