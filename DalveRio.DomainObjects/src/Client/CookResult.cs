using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace DalveRio.DomainObjects.Client
{
	public class CookResult : IXmlSerializable
	{
		public delegate void CookFileCountEvent(int count);
		public delegate void CookFileFinishedEvent();
		public delegate void CookFileStartedEvent(string fileName, string fileDesc, int timeOut);

		/// <summary>
		/// Raises the event when a file starts being cooked
		/// </summary>
		public static event CookFileStartedEvent CookFileStarted;
		
		/// <summary>
		/// Raises the event when a file is done being cooked
		/// </summary>
		public static event CookFileFinishedEvent CookFileFinished;

		/// <summary>
		/// Raises the event when a file count has been sent from the LSR, this marks the time the process starts
		/// </summary>
		public static event CookFileCountEvent CookFileCount;
        

		public string message;

        /// <summary>
        /// Reads a stream of CookUpdate elements and raises a static event for each file started
        /// and finished. Any parse or format error is recorded in message and the read just stops.
        /// </summary>
        void IXmlSerializable.ReadXml(System.Xml.XmlReader reader)
        {
			// MaxValue keeps the loop bound open until the server supplies the real count.
			int resCount = Int32.MaxValue;
			int idx = 0;
			int k = 0;

			string name;
			string desc;
			int timeOut = Int32.MaxValue;

			try
			{
				try
				{
	                reader.ReadStartElement();

					// Throws when the attribute is missing or is not an integer; the inner catch
					// then ends reading quietly.
					resCount = Int32.Parse(reader.GetAttribute("TotalResults"));
					
					OnCookFileCount(resCount);
					reader.ReadStartElement("CookResult");

	                // k caps the iterations at the count even if Index never reaches it; each
	                // update may also change resCount.
	                while (idx < resCount && (k < resCount && reader.Name == "CookUpdate"))
	                {
						k++;
						reader.ReadStartElement("CookUpdate");
						reader.ReadStartElement("CookStatus");
						idx = Int32.Parse(reader.ReadElementString("Index"));
						resCount = Int32.Parse(reader.ReadElementString("TotalResults"));
						reader.ReadStartElement("LSR");
						// The ID is parsed only to check its format; the value is discarded.
						Int32.Parse(reader.ReadElementString("ID"));
						name = reader.ReadElementString("Name");
						desc = reader.ReadElementString("Description");
						timeOut = Int32.Parse(reader.ReadElementString("Timeout"));
						reader.ReadEndElement();
						OnCookFileStarted(name, desc, timeOut);
						reader.ReadEndElement();

						// After each file either an error element or a done element must follow;
						// anything else aborts the read.
						if (reader.Name == "error")
						{
							throw new Exception(reader.ReadElementString("error"));
						}
						else if (reader.Name != "done")
						{
							throw new Exception(string.Format("unexpected node encountered: {0}", reader.Name));
						}

						// Raised before the done element is consumed.
						OnCookFileFinished();

						reader.ReadElementString("done");
						reader.ReadEndElement();
	                }
	                reader.ReadEndElement();
	                reader.ReadEndElement();
				}
	            catch (Exception readEx)
	            {
					message = readEx.Message;
					return;
	            }
			}
			catch (Exception ex)
			{
				ex.ToString();
				throw;
			}
        }

        System.Xml.Schema.XmlSchema IXmlSerializable.GetSchema()
        {
			return null;
        }

        /// <summary>
        /// Writes nothing, so this type can only be read from XML, not written back.
        /// </summary>
        void IXmlSerializable.WriteXml(System.Xml.XmlWriter writer)
        {
        }
		
		public string ResultMessage()
		{
			return message;
		}
		
		/// <summary>
		/// Raises the event when a file is done being cooked
		/// </summary>
		private void OnCookFileFinished()
		{
			// Copies the static delegate first so an unsubscribe between the check and the call
			// cannot cause a null call.
			CookResult.CookFileFinishedEvent handler = CookResult.CookFileFinished;
			if (handler != null) handler();
		}

		public void OnCookFileStarted(string fileName, string fileDesc, int timeOut)
		{
			CookResult.CookFileStartedEvent handler = CookResult.CookFileStarted;
			if (handler != null) handler(fileName, fileDesc, timeOut);
		}

		public void OnCookFileCount(int count)
		{
			CookResult.CookFileCountEvent handler = CookResult.CookFileCount;
			if (handler != null) handler(count);
		}
	}
}
