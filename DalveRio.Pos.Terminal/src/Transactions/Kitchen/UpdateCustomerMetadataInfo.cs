/*
 * Kitchen video request that carries customer and delivery details. Both objects are created empty
 * when built in code, but deserialization bypasses the constructor, so either may be null if
 * missing from the payload.
 */
using System.Runtime.Serialization;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    [DataContract]
    public class UpdateCustomerMetadataInfo : VideoRequestBase
    {
        public UpdateCustomerMetadataInfo()
        {
            CustomerInfo = new CustomerInformation();
            DeliveryInfo = new OrderDeliveryInfo();
        }

        [DataMember]
        public CustomerInformation CustomerInfo { get; set; }
        [DataMember]
        public OrderDeliveryInfo DeliveryInfo { get; set; }
    }
}
