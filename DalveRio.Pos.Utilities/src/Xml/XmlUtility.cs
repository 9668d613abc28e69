using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Linq;
using System;
using System.Xml.Linq;

namespace DalveRio.Pos.Utilities.Xml
{
    public static class XmlUtility
    {

        /// <summary>
        /// Serializes the object to a string
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="beautify">if set to <c>true</c> [beautify].</param>
        /// <returns></returns>
        public static string ToXml(object obj, bool beautify = false)
        {
            // Throws on a null obj, since GetType needs an instance.
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (StringWriter stringWriter = new StringWriter())
            using (XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter))
            {
                if (beautify)
                {
                    xmlWriter.Formatting = Formatting.Indented;
                }

                serializer.Serialize(xmlWriter, obj);
                // StringWriter is UTF-16, so the XML declaration states encoding="utf-16".
                return stringWriter.ToString();
            }
        }
        /// <summary>
        /// Beautifies the xml
        /// </summary>
        /// <param name="xml">The XML document to beautify.</param>
        /// <returns></returns>
        public static string BeautifyXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            StringWriter str = new StringWriter();
            // XmlDocument.Save to a StringWriter indents by default, which gives the beautified
            // output.
            doc.LoadXml(xml);
            doc.Save(str);
            return str.ToString();
        }
        /// <summary>
        /// Converts the string message to a byte array using UTF-16 (Unicode)
        /// </summary>
        /// <param name="xml">The message.</param>
        /// <returns></returns>
        public static byte[] ToBytes(string xml)
        {
            return Encoding.Unicode.GetBytes(xml);
        }

        /// <summary>
        /// Serializes the object to a byte array of the serialized string.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public static byte[] ToXmlBytes(object obj)
        {
            return ToBytes(ToXml(obj));
        }

        /// <summary>
        /// Masks the XML element values equal to the specified string
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <param name="maskString">The mask string.</param>
        /// <param name="elementsToMask">The strings to look for to mask.</param>
        /// <returns></returns>
        public static string MaskXmlElements(string xml, string maskString, IEnumerable<string> elementsToMask)
        {
            XDocument xDoc = XDocument.Parse(xml);
            // Deferred query: the lowercasing runs again for every element tested. Matching
            // ignores case and namespaces.
            elementsToMask = elementsToMask.Select(x => x.ToLower());
            foreach (var element in xDoc.Descendants().Where(n => elementsToMask.Contains(n.Name.LocalName.ToLower())))
            {
                // Setting Value replaces all child content, including nested elements, with the
                // mask text.
                element.Value = maskString;
            }
            return xDoc.ToString();

        }
        /// <summary>
        /// Masks all but the leading and trailing 4 characters of the specified element
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string MaskPartialXmlElement(string xml, string element)
        {
            XDocument doc = XDocument.Parse(xml);
            // Only the first matching element is masked.
            var el = doc.Descendants().FirstOrDefault(n => string.Equals(n.Name.LocalName, element, StringComparison.CurrentCultureIgnoreCase));

            // Values of 8 characters or fewer are left unchanged. For example, "1234567890123456"
            // becomes "1234xxxxxxxx3456".
            if(el != null && el.Value.Length > 8)
            {
                el.Value = el.Value.Substring(0, 4) + new string('x', el.Value.Length - 8) + el.Value.Substring(el.Value.Length - 4, 4);
            }
            return doc.ToString();
        }

        /// <summary>
        /// Deserializes the object.
        /// </summary>
        /// <typeparam name="T">Object Type</typeparam>
        /// <param name="xml">Full object in XML format.</param>
        /// <returns>Object based on the type passed in with all of the data contained in the xml element.</returns>
        public static T FromXml<T>(string xml, bool namespacing = true)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader sr = new StringReader(xml))
            using (XmlTextReader reader = new XmlTextReader(sr))
            {
                // Passing false lets documents containing undeclared prefixes be read without
                // namespace resolution.
                reader.Namespaces = namespacing;
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
