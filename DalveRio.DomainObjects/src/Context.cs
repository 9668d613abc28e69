/*
 * Context extends ContextBase with the customer, enterprise, division and store names and OUs, two
 * admin flags and up to five enterprise language codes, and derives culture and currency details
 * from two stored XML strings. EnterpriseDateTimeCulture and EnterpriseCurrencyCulture call
 * ConvertFromCustomSerialization on every read. IsoCurrencyCode, IsoCurrencyCountryCode and
 * NumberCulterName build on the currency culture, so each of them re-parses the XML per call and
 * falls back to US values when parsing or region lookup fails. Binary serialization goes through
 * GetObjectData and the protected constructor, both of which let the base class handle its own
 * fields first.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using DalveRio.Common;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// A class that represents the context in which a physical
	/// Object/Person exists within the application.
	/// </summary>
	[Serializable]
	public class Context : ContextBase, ISerializable
	{
		/// <summary>
		/// Sets the slot count of EnterpriseLanguages, so a new Context starts with five null
		/// language entries.
		/// </summary>
		private const int MAX_NUMBER_LANGUAGES = 5;

		#region Security Admin
        public bool UDAdmin = false;
        public bool EntAdmin = false;
        #endregion Security Admin

        public string CustomerOU = "";
		public string CustomerName = "";

		public string EnterpriseOU = "";
		public string EnterpriseName = "";
		/// <summary>
		/// Holds the XML that ConvertFromCustomSerialization turns into EnterpriseDateTimeCulture;
		/// text it cannot parse gives en-us.
		/// </summary>
		public string EnterpriseDateTimeInfo = string.Empty;
		public string EnterpriseCurrencyInfo = string.Empty;

		public string DivisionOU = "";
		public string DivisionName = "";

		public string LoggedInUserName = string.Empty;
		public string DataName = string.Empty;

		public string StoreOU = "";
		public string StoreName = "";

		public string StoreCdnUrl;

        public bool PreventUpgrade = false;

		/// <summary>
		/// Slot 0 feeds PrimaryLanguageCultureName, and GetObjectData writes every slot, whether it
		/// is filled or null.
		/// </summary>
		public string[] EnterpriseLanguages = new string[MAX_NUMBER_LANGUAGES];

		public AllowOverrideControlSummary[] EntAllowOverrideControls;

		#region Constructors
		public Context()
			: base()
		{
		}

		/// <summary>
		/// Chains to this() so the base constructor sets AssemblyVersion before the four IDs are
		/// assigned.
		/// </summary>
		public Context(int customerId, int enterpriseId, int divisionId, int storeId)
			: this()
		{
			this.CustomerID = customerId;
			this.EnterpriseID = enterpriseId;
			this.DivisionID = divisionId;
			this.StoreID = storeId;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Returns a string containing the Object/Person's identifiers.
		/// </summary>
		/// <returns></returns>
		public override String ToString()
		{
			// Replaces the base format, which starts with ContextId, so a Context prints
			// CustomerID first, e.g. "3,10,20,400".
			return string.Format("{0},{1},{2},{3}", this.CustomerID, this.EnterpriseID, this.DivisionID, this.StoreID);
		}

		[XmlIgnore, SoapIgnore]
		public string PrimaryLanguageCultureName
		{
			// Returns slot 0 as it is, so a null first slot yields null; "en-US" comes back only
			// when the array is null or has zero length.
			get { return this.EnterpriseLanguages != null && this.EnterpriseLanguages.Length > 0 ? this.EnterpriseLanguages[0] : "en-US";}
		}

		/// <summary>
		/// If XMLSafeString conversion succeeds its result is parsed, otherwise the input is parsed
		/// unchanged. The returned culture is the CultureInfo held by a deserialized
		/// SerializableCultureInfoWrapper. Any exception in that step gives a new en-us culture
		/// built with useUserOverride false, so the machine's user settings do not change the
		/// fallback.
		/// </summary>
		public static CultureInfo ConvertFromCustomSerialization(string serializedInfo)
		{
			// First try to deserialize this xml as string value
			try
			{
				// Try to deserialize with neccesary exception handling...
				XmlSerializer xs = new XmlSerializer(typeof(SerializableCultureInfoWrapper));
				// This inner catch swallows conversion failures so the untouched input still gets
				// its own deserialization attempt.
				try
				{
					// In the event that we have a serializable string....
					serializedInfo = XMLSafeString.ConvertFromXMLSafeString(serializedInfo);
				}
				catch { /* do nothing gracefully as it is likely before 2.5x...*/}
				StringReader sr = new StringReader(serializedInfo);
				CultureInfo newInstance = ((SerializableCultureInfoWrapper)xs.Deserialize(sr)).CultureInfo;
				sr.Close();
				return newInstance;
			}
			catch (Exception e)
			{
				return new CultureInfo("en-us", false);
			}
		}

		[XmlIgnore, SoapIgnore]
		public CultureInfo EnterpriseDateTimeCulture
		{
			// Each read parses the XML again, so callers that read it repeatedly pay that cost
			// every time.
			get { return ConvertFromCustomSerialization(this.EnterpriseDateTimeInfo); }
		}

		[XmlIgnore, SoapIgnore]
		public CultureInfo EnterpriseCurrencyCulture
		{
			get { return ConvertFromCustomSerialization(this.EnterpriseCurrencyInfo); }
		}

		[XmlIgnore, SoapIgnore]
		public string IsoCurrencyCode
		{
			//Instead of creating a new property, I returned EnterpriseCurrencyInfo.ISO string but user had to convert to culture and find
			//out currency every time, so I created new property to get the ISO very easily instead
			get
			{
				try
				{
					// RegionInfo throws for a culture that has no region, and the catch then
					// returns "USD". A currency culture of fr-FR gives "EUR", and the en-us
					// fallback gives "USD" through the normal path.
					return new RegionInfo(this.EnterpriseCurrencyCulture.LCID).ISOCurrencySymbol;
				}
				catch
				{
					return "USD";
				}
			}
		}

		[XmlIgnore, SoapIgnore]
		public string IsoCurrencyCountryCode
		{
			get
			{
				try
				{
					// Uses the same lookup as IsoCurrencyCode but returns the two-letter region,
					// e.g. "FR" for fr-FR or "US" for the en-us fallback.
					return new RegionInfo(this.EnterpriseCurrencyCulture.LCID).TwoLetterISORegionName;
				}
				catch
				{
					//default to US
					return "US";
				}
			}
		}

		public string NumberCulterName
		{
			// Returns the currency culture's name, e.g. "en-US" when the stored XML cannot be
			// parsed.
			get { return this.EnterpriseCurrencyCulture.Name; }
		}
		#endregion

		#region Serialization
		/// <summary>
		/// Reads the keys that GetObjectData writes, after the base constructor has restored the
		/// shared fields. Every key read here must be present, or SerializationInfo throws a
		/// SerializationException.
		/// </summary>
		protected Context(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			this.UDAdmin = info.GetBoolean("UDAdmin");
			this.EntAdmin = info.GetBoolean("EntAdmin");
			this.CustomerOU = info.GetString("CustomerOU");
			this.CustomerName = info.GetString("CustomerName");
			this.EnterpriseOU = info.GetString("EnterpriseOU");
			this.EnterpriseName = info.GetString("EnterpriseName");
			this.EnterpriseDateTimeInfo = info.GetString("EnterpriseDateTimeInfo");
			this.EnterpriseCurrencyInfo = info.GetString("EnterpriseCurrencyInfo");
			this.DivisionOU = info.GetString("DivisionOU");
			this.DivisionName = info.GetString("DivisionName");
			this.StoreOU = info.GetString("StoreOU");
			this.StoreName = info.GetString("StoreName");
			// LanguageCount is the array length written by GetObjectData, so a round trip fills
			// the same slots.
			int count = info.GetInt32("LanguageCount");
			for (var i = 0; i < count; i++)
			{
				EnterpriseLanguages[i] = info.GetString("EnterpriseLanguage_" + i);
			}
		}

		/// <summary>
		/// Also writes the computed PrimaryLanguageCultureName, which the deserializing constructor
		/// does not read back because the property is derived from the restored array.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("UDAdmin", this.UDAdmin);
			info.AddValue("EntAdmin", this.EntAdmin);
			info.AddValue("CustomerOU", this.CustomerOU);
			info.AddValue("CustomerName", this.CustomerName);
			info.AddValue("EnterpriseOU", this.EnterpriseOU);
			info.AddValue("EnterpriseName", this.EnterpriseName);
			info.AddValue("EnterpriseCurrencyInfo", this.EnterpriseCurrencyInfo);
			info.AddValue("EnterpriseDateTimeInfo", this.EnterpriseDateTimeInfo);
			info.AddValue("PrimaryLanguageCultureName", this.PrimaryLanguageCultureName);
			info.AddValue("DivisionOU", this.DivisionOU);
			info.AddValue("DivisionName", this.DivisionName);
			info.AddValue("StoreOU", this.StoreOU);
			info.AddValue("StoreName", this.StoreName);
			info.AddValue("LanguageCount", EnterpriseLanguages.Length);
			for (var i = 0; i < EnterpriseLanguages.Length; i++)
				info.AddValue("EnterpriseLanguage_" + i, EnterpriseLanguages[i]);
		}
		#endregion
	}
}
