/*
 * Builds the XML request sent to the terminal service: a root request element whose action
 * attribute comes from the message, plus child elements that the message creates through
 * CreateElement and appends to RequestElement.
 */
using System.Text;
using System.Xml;

namespace DalveRio.Pos.Terminal.UI.Utilities
{
    public class TerminalXmlRequestDocument
    {
        private readonly XmlDocument _requestDocument;
        private readonly XmlElement _requestElement;

        public TerminalXmlRequestDocument(ITerminalMessage message)
        {
            _requestDocument = new XmlDocument();

            // CreateElement is called on the same document because nodes from another XmlDocument
            // cannot be appended here.
            _requestElement = (XmlElement)_requestDocument.AppendChild(_requestDocument.CreateElement("request"));

            RequestElement.SetAttribute("action", message.Action);
        }
        public XmlDocument RequestDocument
        {
            get { return _requestDocument; }
        }

        public XmlElement RequestElement
        {
            get { return _requestElement; }
        }

        public XmlElement CreateElement(string name)
        {
            return _requestDocument.CreateElement(name);
        }

        public byte[] SerializedDocument
        {
            // Serialized again on every read. Encoding.Unicode gives UTF-16 little-endian with no
            // byte-order mark, matching the decoding in TerminalXmlResponseDocument.
            get { return UnicodeEncoding.Unicode.GetBytes(_requestDocument.OuterXml); }
        }
    }
}
