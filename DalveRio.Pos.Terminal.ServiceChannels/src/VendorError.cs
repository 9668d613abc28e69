/*
 * Data-contract pair holding a vendor's own error code and message, both as strings.
 */
using System.Runtime.Serialization;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	[DataContract]
	public class VendorError
	{
		[DataMember]
		public string Code { get; set; }

		[DataMember]
		public string Message { get; set; }
	}
}
