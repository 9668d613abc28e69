/*
 * Abstract data-contract response whose ErrorStatus starts as an interface status with number 0
 * and a null message.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	[DataContract]
	public abstract class InterfaceServiceResponse
	{
		protected InterfaceServiceResponse()
		{
			ErrorStatus = new InterfaceErrorStatus(0, null);
		}

		[DataMember]
		public InterfaceErrorStatus ErrorStatus { get; set; }
	}
}
