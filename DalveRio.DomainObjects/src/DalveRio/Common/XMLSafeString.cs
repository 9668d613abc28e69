using System;
using System.Text;
using System.Xml;

namespace DalveRio.Common
{
	/// <summary>
	/// Converts values to and from strings that can be carried inside XML as plain text.
	/// </summary>
	public class XMLSafeString
	{
		protected XMLSafeString() { }

		/// <summary>
		/// Decodes a string made XML-safe (Base64 of its UTF-8 bytes). Text that is not Base64
		/// throws FormatException.
		/// </summary>
		public static string ConvertFromXMLSafeString(string safeString)
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(safeString));
		}

		/// <summary>
		/// Writes a date as an XML date-time string, keeping its kind.
		/// </summary>
		public static string ConvertDateTimeToXMLSafeString(DateTime value)
		{
			return XmlConvert.ToString(value, XmlDateTimeSerializationMode.RoundtripKind);
		}

		/// <summary>
		/// Reads a date written by ConvertDateTimeToXMLSafeString; null or empty gives DateTime.MinValue.
		/// </summary>
		public static DateTime ConvertDateTimeFromXMLSafeString(string safeString)
		{
			if (string.IsNullOrEmpty(safeString))
				return DateTime.MinValue;
			return XmlConvert.ToDateTime(safeString, XmlDateTimeSerializationMode.RoundtripKind);
		}
	}
}
