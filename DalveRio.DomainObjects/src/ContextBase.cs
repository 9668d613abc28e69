/*
 * ContextBase holds the identifiers, credentials, language and time zone shared by Context and
 * TerminalContext, and supports two serialization paths. The XML path runs through Create and
 * ToXMLString, which use XmlSerializer on public fields and properties, skip TZInfo, and rely on
 * XmlInclude so a Context or TerminalContext root comes back as that type. The binary path runs
 * through GetObjectData and the protected constructor, which derived classes call before handling
 * their own fields. Language is checked against the installed cultures on every set, including
 * during both kinds of deserialization, with en-us as the fallback.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects
{
    /// <summary>
    /// This class is the base class for Context and TerminalContext, which represent a set 
    /// of identifiers for a particular person using the application.
    /// </summary>
    /// <remarks>
    /// The ISerializable interface is implemented for Context and TerminalContext, but not
    /// for ContextBase
    /// </remarks>
    [Serializable]
    [XmlInclude(typeof(Context))]
    [XmlInclude(typeof(TerminalContext))]
    public class ContextBase : ISerializable
    {
        private const string DEFAULT_CULTURE_CODE = "en-us";

        /// <summary>
        /// Filled once per instance, on the first Language set, so each new instance enumerates the
        /// cultures again.
        /// </summary>
        private CultureInfo[] cultures;

        public string UserName = string.Empty;
        public string Password = string.Empty;
        public int UserID = 0;
        private string _language = string.Empty;
        public string Region = string.Empty;
        public bool IsLDAPEnabled = false;
        public string PasswordMgmtURL = string.Empty;
        public bool IsASPEnvironment = false;
        public string AssemblyVersion;
        public int CustomerID;
        public int EnterpriseID;
        public int EnterpriseType;
        public int DivisionID;
        public int ParentEnterpriseID = -1;
        public int StoreID;
        public string StoreAuthCode = string.Empty;
        public string StoreTaxNo = string.Empty;
        public int CurrencyDecimalDigits;
        public string[] SupportedLanguages = new string[0];

        /// <summary>
        /// Added ProfitCenterID in Context class to save the ProfitCenterId in context when POS logged in
        /// </summary>
        public int ProfitCenterID;

        public bool IsSSOEnabled;

        [XmlIgnore]
        public TimeZoneInfo TZInfo;

        public string Language
        {
            get { return _language; }
            set { _language = GetValidCultureCode(value); }
        }

        public int TenantId { get; set; }

        public string ContextId { get; set; }

        public string PlatformApiKey { get; set; }

        public string UsePlatformContextId { get; set; }

        public string PlatformContextId { get; set; }

        public ContextBase()
        {
            // Stays "Not Available" when the reflection permission demand fails; otherwise it is
            // the executing assembly's version cut to three parts, e.g. "4.2.1" for 4.2.1.7.
            this.AssemblyVersion = "Not Available";
            try
            {
                new System.Security.Permissions.ReflectionPermission(System.Security.Permissions.ReflectionPermissionFlag.NoFlags).Demand();
                this.AssemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            }
            catch (System.Security.SecurityException)
            {
                // Do nothing
            }
        }

        #region Serialization
        /// <summary>
        /// Keys must match those written by GetObjectData, and each Get throws a
        /// SerializationException when its key is missing. StoreAuthCode is the exception: its try
        /// block leaves the field empty.
        /// </summary>
        protected ContextBase(SerializationInfo info, StreamingContext context)
        {
            IsLDAPEnabled = info.GetBoolean("IsLDAPEnabled");
            PasswordMgmtURL = info.GetString("PasswordMgmtURL");
            UserName = info.GetString("UserName");
            Password = info.GetString("Password");
            UserID = info.GetInt32("UserID");
            // Goes through the Language setter, so a code unknown on this machine is restored as
            // "en-us".
            Language = info.GetString("Language");
            Region = info.GetString("Region");
            CustomerID = info.GetInt32("CustomerID");
            EnterpriseID = info.GetInt32("EnterpriseID");
            DivisionID = info.GetInt32("DivisionID");
            StoreID = info.GetInt32("StoreID");
            ProfitCenterID = info.GetInt32("ProfitCenterID");
            CurrencyDecimalDigits = info.GetInt32("CurrencyDecimalDigit");
            IsSSOEnabled = info.GetBoolean("IsSSOEnabled");

            try
            {
                StoreAuthCode = info.GetString("StoreAuthCode");
            }
            catch
            {
            }
            // TZInfo is written to the binary stream, so the time zone round-trips here even
            // though XmlIgnore keeps it out of the XML path.
            TZInfo = (TimeZoneInfo)info.GetValue("TZInfo", typeof(TimeZoneInfo));
            StoreTaxNo = info.GetString("StoreTaxNo");
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("IsLDAPEnabled", IsLDAPEnabled);
            info.AddValue("PasswordMgmtURL", PasswordMgmtURL);
            info.AddValue("UserName", UserName);
            info.AddValue("Password", Password);
            info.AddValue("UserID", UserID);
            info.AddValue("Language", Language);
            info.AddValue("Region", Region);
            info.AddValue("CustomerID", CustomerID);
            info.AddValue("EnterpriseID", EnterpriseID);
            info.AddValue("DivisionID", DivisionID);
            info.AddValue("StoreID", StoreID);
            info.AddValue("ProfitCenterID", ProfitCenterID);
            info.AddValue("TZInfo", TZInfo);
            info.AddValue("StoreAuthCode", StoreAuthCode);
            info.AddValue("StoreTaxNo", StoreTaxNo);
            info.AddValue("CurrencyDecimalDigit", CurrencyDecimalDigits);
            info.AddValue("IsSSOEnabled", IsSSOEnabled);
        }
        #endregion

        #region Methods

        #region Create Method
        /// <summary>
        /// Creates a Context instance from the serialized XML.
        /// </summary>
        /// <param name="serializedXml"></param>
        /// <returns></returns>
        public static ContextBase Create(string serializedXml)
        {
            XmlTextReader xmlReader = null;

            try
            {
                xmlReader = new XmlTextReader(new StringReader(serializedXml));
                // DTDs are refused and no external resources are resolved, so input carrying a
                // DOCTYPE fails and Create returns null.
                xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                xmlReader.XmlResolver = null;
                // The serializer is typed as ContextBase but still accepts Context and
                // TerminalContext roots through XmlInclude. Any failure, including malformed XML,
                // returns null, so callers must check the result.
                XmlSerializer xs = new XmlSerializer(typeof(ContextBase));
                return (ContextBase)xs.Deserialize(xmlReader);
            }
            catch (Exception e)
            {
                string message = e.ToString();
                return null;
            }
            finally
            {
                // The reader is closed whether deserialization succeeded or threw.
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
        }
        #endregion

        #region ToXMLString Method
        public string ToXMLString()
        {
            XmlTextWriter xmlWriter = null;

            try
            {
                StringWriter strWriter = new StringWriter();
                xmlWriter = new XmlTextWriter(strWriter);
                xmlWriter.Formatting = Formatting.Indented;
                // Uses the runtime type, so a Context is written with its own root element and
                // fields, which Create can read back through XmlInclude. Any failure returns null.
                XmlSerializer el = new XmlSerializer(this.GetType());
                el.Serialize(xmlWriter, this);
                return strWriter.ToString();
            }
            catch (Exception e)
            {
                string message = e.ToString();
                return null;
            }
            finally
            {
                if (xmlWriter != null)
                {
                    xmlWriter.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Matches culture names without regard to case and returns the caller's string unchanged
        /// on a hit, so "EN-us" stays "EN-us" and an installed "fr-FR" stays "fr-FR". Anything
        /// else, including null or "xx-YY", becomes "en-us".
        /// </summary>
        private string GetValidCultureCode(string cultureCode)
        {
            if (cultures == null)
            {
                cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures | CultureTypes.InstalledWin32Cultures);
            }

            CultureInfo match = cultures.FirstOrDefault(c => c.Name.Equals(cultureCode, System.StringComparison.OrdinalIgnoreCase));

            return match != null ? cultureCode : DEFAULT_CULTURE_CODE;
        }

        /// <summary>
        /// Returns a string containing the Object/Person's identifiers.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null ContextId prints as an empty first field, e.g. ",10,20,400".
            return string.Format("{0},{1},{2},{3}", ContextId, this.EnterpriseID, this.DivisionID, this.StoreID);
        }
        #endregion
    }
}
