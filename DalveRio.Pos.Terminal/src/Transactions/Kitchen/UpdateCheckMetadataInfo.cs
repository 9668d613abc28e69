/*
 * Kitchen video request type that adds no members to VideoRequestBase.
 */
using System.Runtime.Serialization;

namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    [DataContract]
    public class UpdateCheckMetadataInfo : VideoRequestBase
    {
    }
}
