/*
 * XmlSerializer shape of a "response" element that holds a numeric code, a message and a debug
 * message.
 */
using System.Xml.Serialization;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	[XmlRoot("response")]
	public class ErrorResponse
	{
		[XmlElement("code")]
		public int Code { get; set; }

		[XmlElement("message")]
		public string Message { get; set; }

		[XmlElement("debugMessage")]
		public string DebugMessage { get; set; }
	}
}
