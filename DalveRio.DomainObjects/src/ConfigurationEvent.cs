using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects
{
	#region Configuration Event Object
	/// <summary>
	/// Keyed data is held twice: _data serializes in order, and _map gives case-insensitive lookup.
	/// Every change has to update both.
	/// </summary>
	[Serializable]
	public class ConfigurationEvent
	{
        #region Data Elements

        /// <summary>
        /// Index data on get, all key/value pairs
        /// </summary>
        [XmlIgnore]
        public object this[string key]
        {
            get
            {
                // Keys are lower-cased on get and on set, so lookup ignores case. A null key
                // throws NullReferenceException.
                key = key.ToLower();
                EnsureMap();
                
                // A missing key gives null rather than throwing.
                object result = _map[key];

                // The map stores the pair, so the getter unwraps its value.
                if (result is ConfigurationDataPair) return ((ConfigurationDataPair)result).Value;

                return result;
            }
            set
            {
                key = key.ToLower();

                EnsureMap();
                if (_map.Contains(key))
                {
                    // The old pair is removed from both stores before the new one is added, so a
                    // key never appears twice. Find compares each pair's key lower-cased, so a pair
                    // loaded with mixed case in _data is found as well.
                    _data.Remove(_data.Find(delegate(ConfigurationDataPair p)
                    {
                        return p.Key != null && p.Key.ToLower() == key;
                    }));
                    _map.Remove(key);
                }

                var pair = new ConfigurationDataPair(key, value);

                // A replaced key moves to the end of Data rather than keeping its place.
                _data.Add(pair);
                _map.Add(key, pair);
            }
        }

        /// <summary>
        /// Count, Keys and the indexer are left out of XML. Only Data carries the pairs through
        /// serialization.
        /// </summary>
        [XmlIgnore]
        public int Count
        {
            get { EnsureMap(); return _map.Count; }
        }

        [XmlIgnore]
        public ICollection Keys
        {
            get { EnsureMap(); return _map.Keys; }
        }

        #endregion

        #region Flags
        public bool IsMainForm;
		#endregion
		
		#region Store Coordinates

		/// <summary>
		/// This is the objects unique ID and is the combination of CustomerID, EnterpriseID, DivisionID,
		/// StoreID and ObjectID if not set.  This means that you can explictly set this object identifier
		/// if for some reason though it does make sense that this string be unique per object.
		/// </summary>
		public string ObjectUniqueIdentity
		{
			get
			{
				// An explicitly set identity takes precedence. Assigning string.Empty goes back to
				// the computed form.
				if(_objectUniqueIdentity != string.Empty)
					return _objectUniqueIdentity;
				else
				{
					StringBuilder str = new StringBuilder();
					// CustomerID is written only when it is positive, while the other IDs are
					// written when they are 0 or more. For example, customer 5, enterprise 0,
					// division -1, store 12 and object "A7" give "5|0|12|A7".
					if(CustomerID > 0)
						str.AppendFormat("{0}|", CustomerID);
					if(EnterpriseID > -1)
						str.AppendFormat("{0}|", EnterpriseID);
					if(DivisionID > -1)
						str.AppendFormat("{0}|",DivisionID);
					if(StoreID > -1)
						str.AppendFormat("{0}|",StoreID);
					str.Append(ObjectID);
					return str.ToString();
				}
			}
			set{_objectUniqueIdentity = value;}
		}
		/// <summary>
		/// the base string to be used for any custom column xml field,
		/// whose value is an international string
		/// </summary>
		public static string INTL_TEXT_PREFIX = "__i18n:";

        /// <summary>
        /// the base string to be used for any custom column xml field,
        /// whose value is a date string
        /// </summary>
        public static string DATE_PREFIX = "__date:";

        /// <summary>
        /// the base string to be used for any custom column xml field,
        /// whose value is a decimal string
        /// </summary>
        public static string DECIMAL_PREFIX = "__decimal:";

		/// <summary>
		/// the base string to be used for any function buttons
		/// </summary>
		public static string FUNC_BTTN_INTL_PREFIX = "__FuncBttn_Master_i18n:";

		/// <summary>
		/// the base string to be used for any function button groupings
		/// </summary>
		public static string FUNC_BTTN_GRP_INTL_PREFIX = "__FuncBttn_Group_Master_i18n:";

		/// <summary>
		/// the base string to be used for any maintenance codes
		/// </summary>
		public static string MAINT_CODE_INTL_PREFIX = "__Maintenance_Codes_i18n:";

        /// <summary>
        /// the base string to be used for settlement statuses
        /// </summary>
        public static string SETTLEMENT_STATUS_INTL_PREFIX = "__Settlement_Status_i18n:";

		/// <summary>
		/// the base string to be used for languages
		/// </summary>
		public static string LANGUAGE_INTL_PREFIX = "__Language_i18n:";

		/// <summary>
		/// the base string to be used for DataTerminalTaxScheme.TermOption
		/// </summary>
		public static string TERM_OPTION_INTL_PREFIX = "__Term_Option_i18n:";

		/// <summary>
		/// the base string to be used for Zoo_Master.payment_proc
		/// </summary>
		public static string PAYMENT_PROCESSING_PREFIX = "__Payment_Proc_i18n:";

		/// <summary>
		/// the base string to be used for Master_Arguments.SysArgType
		/// </summary>
		public static string SYS_ARG_INTL_PREFIX = "__Sys_Arg_i18n:";

		/// <summary>
		/// the base string to be used when getting the name of a KP format
		/// </summary>
		public static string KP_FORMAT_NAME_INTL_PREFIX = "__KP_Format_Name_i18n:";

		/// <summary>
		/// the base string to be used when getting the model of a terminal
		/// </summary>
		public static string MODEL_INTL_PREFIX = "__Model_i18n:";

		/// <summary>
		/// the base string to be used when getting the name of a permission
		/// </summary>
		public static string PERM_INTL_PREFIX = "__Permission_i18n:";

		/// <summary>
		/// the base string to be used when getting the name of a report sort
		/// </summary>
		public static string REPORT_SORT_INTL_PREFIX = "__Report_Sort_i18n:";

		/// <summary>
		/// the base string to be used when getting the name of a report grouping
		/// </summary>
		public static string REPORT_GROUPING_INTL_PREFIX = "__Report_Grouping_i18n:";

		/// <summary>
		/// the base string to be used when getting the name of a report highlight
		/// </summary>
		public static string REPORT_HIGHLIGHT_INTL_PREFIX = "__Report_Highlight_i18n:"; // __Report_Highlight_i18n:::< Fields.field_id >::< comparison }>::<complex field here -->}>__

		/// <summary>
		/// the base string to be used when getting the name of a report filter
		/// </summary>
		public static string REPORT_FILTER_INTL_PREFIX = "__Report_Filter_i18n:";

		/// <summary>
		/// Configuration event placeholder parameter delimiter
		/// </summary>
		public static string CONFIG_PARAM_DELIMITER = "::";

		/// <summary>
		/// Configuration event placeholder suffix
		/// </summary>
		public static string CONFIG_VAR_SUFFIX = "__";


		#endregion


		#region Construction
		/// <summary>
		/// Defaults are non-main form, object type -1, and empty master ID and display name.
		/// </summary>
		public ConfigurationEvent() : this(false, -1, string.Empty, string.Empty) {}
		public ConfigurationEvent(bool isMainForm, int objectTypeID, string masterObjectID, string masterObjectDisplayName)
		{
			this.IsMainForm = isMainForm;
			this.ObjectTypeID = objectTypeID;
			this.MasterObjectID = masterObjectID;
			this.MasterObjectDisplayName = masterObjectDisplayName;
		}

        #endregion

        #region Public Properties


        public List<ConfigurationDataPair> Data
        {
            get { return _data; }
            set
            {
                // Assigning Data rebuilds the map. XML deserialization fills the existing list in
                // place, so an empty map is rebuilt on first lookup. If the list is changed in
                // place otherwise, BuildMap must be called again.
                _data = value;
                BuildMap();
            }
        }

        /// <summary>
        /// Common prefixes and suffixes to support special cases such as text lookup or date conversion
        /// </summary>
        public string Markup = string.Empty;
        
        /// <summary>
        /// Optional id of the section_intl with which to format this configuration event
        /// </summary>
        public int SectionIntlID = -1;
		
		/// <summary>
		/// Optional id of the section type with which to format this configuration event
		/// </summary>
		public int SectionTypeID = 2;

        /// <summary>
        /// CustomerID defaults to 0 while the other coordinates default to -1, which matches the
        /// &gt; 0 test in ObjectUniqueIdentity.
        /// </summary>
        public int CustomerID;

        /// <summary>
        /// Enterprise ID Associated with change
        /// </summary>
        public int EnterpriseID = -1;
        
        /// <summary>
        /// Division ID Associated with change
        /// </summary>
        public int DivisionID = -1;
        
        /// <summary>
        /// Store ID Associated with change
        /// </summary>
        public int StoreID = -1;
		
		/// <summary>
		/// Object ID of greater significance, used to get full modeled object from database
		/// in implementing class
		/// </summary>
		public int ObjectTypeID = -1;

        /// <summary>
        /// The object id of the object to be modified
        /// </summary>
        public string ObjectID = string.Empty;

		/// <summary>
		/// The object id of the object to be displayed, used instead of object id
		/// if defined.  This allows deeper levels of object identity granularity...
		/// </summary>
		public string ObjectDisplayName = string.Empty;

		/// <summary>
		/// An object id that this domain object was created under
		/// </summary>
		public string MasterObjectID = string.Empty;

		/// <summary>
		/// An object display name that this domain object was created under
		/// </summary>
		public string MasterObjectDisplayName = string.Empty;

		/// <summary>
		/// Configuration database associated with a Virtual Object.  This means
		/// that the type and ID of the action object relationship is different from
		/// the physical.  For instance many physical tables are only used by one 
		/// type of virtual Object where as others are used in many...
		/// </summary>
		public string VirtualDatabase;

		/// <summary>
		/// Configuration table associated with a Virtual Object.  This means
		/// that the type and ID of the action object relationship is different from
		/// the physical.  For instance many physical tables are only used by one 
		/// type of virtual Object where as others are used in many...
		/// </summary>
		public string VirtualTable;
		
		/// <summary>
		/// Tracking ID that groups insert, update and delete family of tracking events
		/// together for adds, changes and deletes made to objects.
		/// </summary>
		public long TrackGroupID;

		/// <summary>
		/// Action of the change the type of tracking event this.
		/// </summary>
		public ConfigurationEventType Action = ConfigurationEventType.Edit;

		/// <summary>
		/// The user name who made the change
		/// </summary>
		public string Username = string.Empty;

		/// <summary>
		/// Integer id (index in dropdown) indicating source of change: Config Manager, CSC, ALM
		/// </summary>
		public int TrackSourceID;

        /// <summary>
        /// Timestamp for tracking and concurrency.
        /// </summary>
        public byte[] Timestamp;

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true if this event represents a virtual object, i.e., if the
        /// virtual database and virtual table fields are populated.  This means
        /// that the type and ID of the action object relationship is different from
        /// the physical.  For instance many physical tables are only used by one 
        /// type of virtual Object where as others are used in many...
        /// </summary>
        [XmlIgnore]
        public bool IsVirtual
        {
            get
            {
                // Both virtual fields must be non-empty. With only one set, the event is not
                // virtual.
                return (this.VirtualDatabase != null 
                    && this.VirtualDatabase != string.Empty
                    && this.VirtualTable != null 
                    && this.VirtualTable != string.Empty);
            }
        }

        /// <summary>
        /// Extract known fields from generic data pair lists.
        /// </summary>
        public void SelfPopulateFromData(bool isCustom)
        {
            // Each coordinate is read on its own. A missing key gives null, and a value that is
            // not a boxed int makes the cast throw; either way the current value is kept. These
            // keys stay in Data.
            try { CustomerID = (int)this[CUSTOMER_ID_KEY]; }
            catch { }

            try { EnterpriseID = (int)this[ENTERPRISE_ID_KEY]; }
            catch { }

            try { DivisionID = (int)this[DIVISION_ID_KEY]; }
            catch { }

            try { StoreID = (int)this[STORE_ID_KEY]; }
            catch { }

            if (isCustom)
            {
                // Custom events with no virtual table fall back to fixed database and table names
                // and are marked as the main form.
                if (VirtualTable == null || VirtualTable == String.Empty)
                {
                    VirtualDatabase = "it_cfg";
                    VirtualTable = "Zoo_Master";
                    IsMainForm = true;
                }

                // The object ID fields below are only filled when they are still at their
                // defaults. The pair they come from is then removed from both stores, so it no
                // longer appears as custom data.
                if (ObjectID == null || ObjectID == String.Empty)
                {
                    try
                    {
                        // The map is read directly rather than through the indexer, so the pair
                        // itself is removed, not just its value.
                        ConfigurationDataPair cdp = _map[OBJECT_ID_KEY] as ConfigurationDataPair;

                        if (cdp != null)
                        {
                            // A value that is not a string sets ObjectID to null, and the pair is
                            // still removed.
                            ObjectID = cdp.Value as string;

                            _data.Remove(cdp);
                            _map.Remove(OBJECT_ID_KEY);
                        }
                    }
                    catch { }
                }

                if (ObjectTypeID == -1)
                {
                    try
                    {
                        ConfigurationDataPair cdp = _map[OBJECT_TYPE_ID_KEY] as ConfigurationDataPair;

                        if (cdp != null)
                        {
                            // The value must be a boxed int. Any other type throws, the exception
                            // is swallowed, and the pair stays in place.
                            ObjectTypeID = (int)cdp.Value;

                            _data.Remove(cdp);
                            _map.Remove(OBJECT_TYPE_ID_KEY);
                        }
                    }
                    catch { }
                }

                if (TrackGroupID == 0)
                {
                    try
                    {
                        ConfigurationDataPair cdp = _map[TRACK_GROUP_ID_KEY] as ConfigurationDataPair;

                        if (cdp != null)
                        {
                            // The value must be a boxed long. A boxed int fails the unboxing here
                            // and is left in Data.
                            TrackGroupID = (long)cdp.Value;

                            _data.Remove(cdp);
                            _map.Remove(TRACK_GROUP_ID_KEY);
                        }
                    }
                    catch { }
                }

                // The field defaults to Edit, so this runs only if Action was explicitly set to
                // the enum's zero value.
                if (Action == default(ConfigurationEventType))
                {
                    try
                    {
                        ConfigurationDataPair cdp = _map[TRACK_ACTION_KEY] as ConfigurationDataPair;

                        if (cdp != null)
                        {
                            Action = (ConfigurationEventType)cdp.Value;

                            _data.Remove(cdp);
                            _map.Remove(TRACK_ACTION_KEY);
                        }
                    }
                    catch { }
                }

                if (Username == null || Username == String.Empty)
                {
                    try
                    {
                        ConfigurationDataPair cdp = _map[TRACK_USERNAME_KEY] as ConfigurationDataPair;

                        if (cdp != null)
                        {
                            Username = cdp.Value as string;

                            _data.Remove(cdp);
                            _map.Remove(TRACK_USERNAME_KEY);
                        }
                    }
                    catch { }
                }

                if (TrackSourceID == 0)
                {
                    try
                    {
                        ConfigurationDataPair cdp = _map[TRACK_SOURCE_ID_KEY] as ConfigurationDataPair;

                        if (cdp != null)
                        {
                            TrackSourceID = (int)cdp.Value;

                            _data.Remove(cdp);
                            _map.Remove(TRACK_SOURCE_ID_KEY);
                        }
                    }
                    catch { }
                }
                // The row version is always pulled out when present, whatever Timestamp already
                // holds. A value that is not byte[] gives null.
                try
                {
                    ConfigurationDataPair cdp = _map[TRACK_ROW_VERSION_KEY] as ConfigurationDataPair;

                    if (cdp != null)
                    {
                        Timestamp = cdp.Value as byte[];

                        _data.Remove(cdp);
                        _map.Remove(TRACK_ROW_VERSION_KEY);
                    }
                }
                catch { }
            }
            else
            {
                // For non-custom events, all three keys must be present. A missing key throws
                // NullReferenceException, and the exceptions are not caught.
                TrackGroupID = (long)this[TRACK_GROUP_ID_KEY];
                // The action comes from the first character of the value's text, converted as a
                // char code. An empty string throws IndexOutOfRangeException.
                Action = (ConfigurationEventType)this[TRACK_ACTION_KEY].ToString()[0];
                Username = this[TRACK_USERNAME_KEY].ToString();
            }
        }

        public bool ContainsKey(string key)
        {
            // This matches the lower-casing done by the indexer.
            string lowered = key.ToLower();
            EnsureMap();
            return _map.ContainsKey(lowered);
        }

        public void BuildMap()
        {
            // Duplicate keys differing only in case keep the first entry. Later ones are silently
            // skipped, but they stay in Data.
            _map.Clear();

            foreach (ConfigurationDataPair pair in _data)
            {
                try
                {
                    // A pair with a null key throws here and is also skipped.
                    _map.Add(pair.Key.ToLower(), pair);
                }
                catch { }
            }
        }

        private void EnsureMap()
        {
            if (_map.Count == 0 && _data != null && _data.Count > 0)
                BuildMap();
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Builds the international text substition place holder that will be recognized by the
        /// end client to translate the given intl id into text in the users language.
        /// </summary>
        /// <param name="intlID">The intl id of the string to translate</param>
        /// <param name="args">Customer's intl id used to get customer specialized strings</param>
        /// <returns>The placeholder</returns>
        public static string GetIntlTextPlaceholder(int intlID, params object[] args)
        {
            // For example, intlID 42 with args 7 and "x" gives "__i18n:42::7::x__".
            var strTemp = new StringBuilder(INTL_TEXT_PREFIX);
            
            strTemp.Append(intlID);

            foreach (object arg in args)
            {
                // The args are formatted with the current culture and are not escaped, so an
                // argument containing "::" or "__" will break parsing.
                strTemp.AppendFormat("{0}{1}", CONFIG_PARAM_DELIMITER, arg);
            }
            
            strTemp.Append(CONFIG_VAR_SUFFIX);
            
            return strTemp.ToString();
        }

        public static string GetDatePlaceholder(DateTime date, bool includeTime = false)
        {
            // The date is written as raw ticks, independent of culture, followed by a 1/0 time
            // flag. The Kind of the DateTime is not kept.
            return string.Format("{0}{1}{2}{3}{4}", DATE_PREFIX, date.Ticks, CONFIG_PARAM_DELIMITER, includeTime ? 1 : 0, CONFIG_VAR_SUFFIX);
        }

        public static string GetDecimalPlaceholder(decimal dec, bool isMoney = false)
        {
            // The decimal uses the current culture's separator, so it can be "1,5" instead of
            // "1.5", and a reader on another culture may misparse it.
            return string.Format("{0}{1}{2}{3}{4}", DECIMAL_PREFIX, dec, CONFIG_PARAM_DELIMITER, isMoney ? 1 : 0, CONFIG_VAR_SUFFIX);
        }

       /// <summary>
		/// Builds the international text substition place holder for maintenance codes that will be recognized by the
		/// end client to translate the given maintenance code type and name into text in the users language.
		/// </summary>
		/// <param name="codeType">the maintenance code type</param>
		/// <param name="codeName">the maintenance code name</param>
		/// <returns>The placeholder</returns>
		public static string GetMaintenanceCodePlaceholder(string codeType, string codeName)
		{
			// The codeType and codeName are joined without escaping, so a "::" inside either one
			// shifts the fields.
			return (MAINT_CODE_INTL_PREFIX + codeType + CONFIG_PARAM_DELIMITER + codeName + CONFIG_VAR_SUFFIX);
		}

		/// <summary>
		/// Builds the international text substition place holder for function buttons that will be recognized 
		/// by the end client to translate the given function button id into text in the users language.
		/// </summary>
		/// <param name="functionID">the function button id</param>
		/// <returns>The placeholder</returns>
		public static string GetFunctionButtonPlaceholder(int functionID)
		{
			return (FUNC_BTTN_INTL_PREFIX + functionID + CONFIG_VAR_SUFFIX);
		}

        /// <summary>
        /// Builds the international text substition place holder for settlement statuses that will be recognized 
        /// by the end client to translate the given settlement status id into text in the users language.
        /// </summary>
        /// <param name="statusID">the settlement status id</param>
        /// <returns>The placeholder</returns>
        public static string GetSettlementStatusPlaceholder(int statusID)
        {
            return (SETTLEMENT_STATUS_INTL_PREFIX + statusID + CONFIG_VAR_SUFFIX);
        }

		/// <summary>
		/// Builds the international text substition place holder for languages that will be recognized 
		/// by the end client to translate the given language id into text in the users language.
		/// </summary>
		/// <param name="languageID">the langauge id</param>
		/// <returns>The placeholder</returns>
		public static string GetLanguagePlaceholder(string languageID)
		{
			return (LANGUAGE_INTL_PREFIX + languageID + CONFIG_VAR_SUFFIX);
		}

		/// <summary>
		/// Builds the international text substition place holder for KP Printer Formats that will be recognized 
		/// by the end client to translate the given kp_format_id into text in the users language.
		/// </summary>
		/// <param name="kpFormatID">the KP Printer Format id</param>
		/// <returns>The placeholder</returns>
		public static string GetKPFormatNamePlaceholder(int kpFormatID)
		{
			return (KP_FORMAT_NAME_INTL_PREFIX + kpFormatID + CONFIG_VAR_SUFFIX);
		}

		/// <summary>
		/// Builds the international text substition place holder for terminal models that will be recognized 
		/// by the end client to translate the given model_id into text in the users language.
		/// </summary>
		/// <param name="modelID">the terminal model id</param>
		/// <returns>The placeholder</returns>
		public static string GetModelPlaceholder(int modelID)
		{
			return (MODEL_INTL_PREFIX + modelID + CONFIG_VAR_SUFFIX);
		}

		/// <summary>
		/// Builds the international text substition place holder for permissions that will be recognized 
		/// by the end client to translate the given perm_id into text in the users language.
		/// </summary>
		/// <param name="permID">the permission id</param>
		/// <returns>The placeholder</returns>
		public static string GetPermissionPlaceholder(int permID)
		{
			return (PERM_INTL_PREFIX + permID + CONFIG_VAR_SUFFIX);
		}

		/// <summary>
		/// Builds the international text substition place holder for report sorts that will be recognized 
		/// by the end client to translate the given report sort id into text in the users language.
		/// </summary>
		/// <param name="sortID">the report sort id</param>
		/// <returns>The placeholder</returns>
		public static string GetReportSortPlaceholder(int sortID)
		{
			return (REPORT_SORT_INTL_PREFIX + sortID + CONFIG_VAR_SUFFIX);
		}

		/// <summary>
		/// Builds the international text substition place holder for report groupings that will be recognized 
		/// by the end client to translate the given report grouping id into text in the users language.
		/// </summary>
		/// <param name="groupingID">the report grouping id</param>
		/// <returns>The placeholder</returns>
		public static string GetReportGroupingPlaceholder(int groupingID)
		{
			return (REPORT_GROUPING_INTL_PREFIX + groupingID + CONFIG_VAR_SUFFIX);
		}

		/// <summary>
		/// Builds the international text substition place holder for report highlights that will be recognized 
		/// by the end client to translate the given report highlight id into text in the users language.
		/// </summary>
		/// <param name="highlightFieldID">the field whose value is highlighted</param>
		/// <param name="comparison">the comparison used in the highlight</param>
		/// <param name="value">the value contained in the highlight</param>
		/// <returns>The placeholder</returns>
		public static string GetReportHighlightPlaceholder(int highlightFieldID, string comparison, decimal value)
		{
			// The value is formatted with the current culture, as the decimal placeholder is.
			return (REPORT_HIGHLIGHT_INTL_PREFIX + highlightFieldID + CONFIG_PARAM_DELIMITER + comparison + CONFIG_PARAM_DELIMITER + value + CONFIG_VAR_SUFFIX);
		}

		/// <summary>
		/// Builds the international text substition place holder for report filters that will be recognized 
		/// by the end client to translate the given report filter id into text in the users language.
		/// </summary>
		/// <param name="filterID">the report filter id</param>
		/// <returns>The placeholder</returns>
		public static string GetReportFilterPlaceholder(int filterID)
		{
			return (REPORT_FILTER_INTL_PREFIX + filterID + CONFIG_VAR_SUFFIX);
		}

        #endregion

        #region Constants

        /// <summary>
        /// These are public static non-readonly fields, so assigning one at runtime changes the
        /// keys for every event.
        /// </summary>
        public static string CONFIG_EVENT_COLUMN = "config_event_xml";

        /// <summary>
        /// The keys are already lowercase, so they match the map without further lower-casing.
        /// </summary>
        public static string CUSTOMER_ID_KEY = "customer_id";
        public static string ENTERPRISE_ID_KEY = "ent_id";
        public static string DIVISION_ID_KEY = "division_id";
        public static string STORE_ID_KEY = "store_id";
        public static string OBJECT_ID_KEY = "object_id";
        public static string OBJECT_TYPE_ID_KEY = "object_type_id";
        public static string TRACK_ID_KEY = "track_id";
        public static string TRACK_GROUP_ID_KEY = "track_group_id";
        public static string TRACK_ACTION_KEY = "track_action";
        public static string TRACK_DTTIME_KEY = "track_dttime";
        public static string TRACK_USERNAME_KEY = "track_username";
        public static string TRACK_SOURCE_ID_KEY = "track_source_id";
        public static string TRACK_ROW_VERSION_KEY = "track_row_version";

        #endregion

        #region Private Members

        private List<ConfigurationDataPair> _data = new List<ConfigurationDataPair>();

        /// <summary>
        /// Map of generic data for faster key-value pair lookups
        /// </summary>
        private Hashtable _map = new Hashtable();

        /// <summary>
        /// internal storage of the unique ID
        /// </summary>
        private string _objectUniqueIdentity = string.Empty;

        #endregion
    }
	#endregion

	#region Configuration Data Pair Object
	[Serializable]
	public class ConfigurationDataPair
	{
        public ConfigurationDataPair()
            : this("", "")
        { }

        /// <summary>
        /// The key is stored as given. Lower-casing happens only in ConfigurationEvent.
        /// </summary>
        public ConfigurationDataPair(string key, object value)
        {
            this.Key = key;
            this.Value = value;
        }

        /// <summary>
        /// These are public fields, so XmlSerializer writes both. Value must be a type the
        /// serializer can handle.
        /// </summary>
        public string Key;
        public object Value;
    }
	#endregion
}
