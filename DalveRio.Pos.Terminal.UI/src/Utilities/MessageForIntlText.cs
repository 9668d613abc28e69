/*
 * Requests localized texts by numeric id and caches the answers. The constructor seeds the cache
 * with the requested ids mapped to empty strings, AppendRequestXml sends one text element per id,
 * and ProcessResponse stores each returned name under its id. GetCachedIntlText marks ids that
 * were never requested or returned with a leading "~".
 */
using System.Collections.Generic;
using System.Xml;

namespace DalveRio.Pos.Terminal.UI.Utilities
{
    public class MessageForIntlText : ITerminalMessage
    {
        private const string LsrAction = "getIntlText";
        private const int LocalServiceRequestId = 1001;

        private readonly Dictionary<int, string> _cache;

        public MessageForIntlText(int[] textIds)
        {
            // A null array is treated as empty, so no text elements are sent.
            textIds = textIds ?? new int[0];
            _cache = new Dictionary<int, string>(textIds.Length);
            foreach (var textId in textIds)
                _cache.Add(textId, string.Empty);
        }

        public int LsrId
        {
            get { return LocalServiceRequestId; }
        }

        public string Action
        {
            get { return LsrAction; }
        }
        public void AppendRequestXml(TerminalXmlRequestDocument request)
        {
            foreach (var textId in _cache.Keys)
            {
                XmlElement element = request.CreateElement("text");
                element.SetAttribute("id", textId.ToString());
                request.RequestElement.AppendChild(element);
            }
        }

        public void ProcessResponse(TerminalXmlResponseDocument response)
        {
            XmlNodeList xmlNodeList = response.ResponseDocument.GetElementsByTagName("text");
            foreach (XmlElement element in xmlNodeList)
                SetCachedInltText(int.Parse(element.GetAttribute("id")), element.GetAttribute("name"));
        }

        public string GetCachedIntlText(int textId, string defaultIfMissing)
        {
            if (defaultIfMissing == null) defaultIfMissing = "";

            // For example, if id 7 is unknown and the default is "Total", the method returns
            // "~Total". A known id that got no reply returns the empty string it was seeded with.
            return _cache.ContainsKey(textId) ? _cache[textId] : "~" + defaultIfMissing;
        }

        public void SetCachedInltText(int textId, string value)
        {
            if (_cache.ContainsKey(textId))
                _cache[textId] = value;
            else
                _cache.Add(textId, value);
        }

        public int CacheCount
        {
            get { return _cache.Count; }
        }
    }
}
