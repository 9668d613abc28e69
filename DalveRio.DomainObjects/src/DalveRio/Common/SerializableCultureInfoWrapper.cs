using System;
using System.Globalization;
using System.Xml.Serialization;

namespace DalveRio.Common
{
	/// <summary>
	/// Carries a CultureInfo through the XmlSerializer by its name.
	/// </summary>
	[Serializable]
	public class SerializableCultureInfoWrapper
	{
		public SerializableCultureInfoWrapper() { }

		[XmlIgnore]
		public CultureInfo CultureInfo { get; set; }

		public string Name
		{
			get { return CultureInfo == null ? null : CultureInfo.Name; }
			set { CultureInfo = value == null ? null : new CultureInfo(value, false); }
		}
	}
}
