/*
 * Parses the terminal service's reply and enforces its status block. The reply is decoded from
 * UTF-16 bytes and loaded. The method then requires a response root with a status element that
 * holds code and detail, and raises TerminalException when the code is anything but "success".
 */
using System.Text;
using System.Xml;

namespace DalveRio.Pos.Terminal.UI.Utilities
{
    public class TerminalXmlResponseDocument
    {
        private readonly XmlDocument _responseDocument;

        public TerminalXmlResponseDocument()
        {
            _responseDocument = new XmlDocument();
            // A null XmlResolver means LoadXml fetches no external DTDs or entities referenced by
            // the reply.
            _responseDocument.XmlResolver = null;
        }

        public void DeserializeResponse(string xml)
        {
            _responseDocument.LoadXml(xml);

            XmlElement responseElement = ResponseDocument["response"];

            // The checks run in a fixed order, and each missing element raises XmlException:
            // response first, then status, then code, then detail.
            if (responseElement != null)
            {
                XmlElement statusElem = responseElement["status"];
                if (statusElem == null)
                    throw new XmlException("The 'status' element was not found.");

                XmlElement codeElem = statusElem["code"];
                if (codeElem == null)
                    throw new XmlException("The status 'code' element was not found.");

                XmlElement detailElem = statusElem["detail"];
                if (detailElem == null)
                    throw new XmlException("The status 'detail' element was not found.");

                // Compares case-insensitively, so "SUCCESS" also passes. For example, code "ERR"
                // with detail "Bad id" sets Code to "ERR" and Message to "Bad id", then throws.
                if ((string.Compare(codeElem.InnerText, "success", true)) != 0)
                {
                    Message = detailElem.InnerText;
                    Code = codeElem.InnerText;
                    throw new TerminalException(Message, Code);
                }
            }
            else
                throw new XmlException("The 'response' element was not found.");
        }

        public void DeserializeResponse(byte[] responseData)
        {
            DeserializeResponse(UnicodeEncoding.Unicode.GetString(responseData));
        }

        public string Code { get; private set; }
        public string Message { get; private set; }

        public XmlDocument ResponseDocument
        {
            get { return _responseDocument; }
        }
    }
}
