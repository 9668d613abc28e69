/*
 * Stores a time zone choice by standard name. It falls back to the server's own time when the name
 * is "none" or is not among the zones RegistryTimeZoneInformation lists. Setting StandardName
 * checks the name against that list and sets UseServerTime to match. SystemTimeZoneStandardName
 * accepts only listed names and throws otherwise. The name constructor also fills GMTOffset from
 * the zone's bias.
 */
using System;
using DalveRio.Pos.Utilities;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for TimeZoneInfo.
	/// </summary>
	[Serializable]
	public class TimeZoneInfo
	{
		public const string PosSystemNoneName = "none";

		public int GMTOffset = 0;
		
		// The registry key to the time zone used to apply daylight savings
		// and to calculate start and end dates for daylight savings.
		private string _stdName = "none";
        private string _registryKey = string.Empty;

		private bool _useServerTime = true;
		private string _systemTZStdName;
		private string _translatedDisplayName = "System";  //display name is the resources key

        public string TimeOffsetDisplay = string.Empty;

		public TimeZoneInfo()
		{

		}

		public TimeZoneInfo(string timeZoneStandardName)
		{
			// This comparison is case-sensitive, so "None" still goes on to the lookup, unlike the
			// check in the StandardName setter.
			if(timeZoneStandardName != PosSystemNoneName)
			{
				try
				{
					RegistryTimeZoneInformation tz = RegistryTimeZoneInformation.FromStandardName(timeZoneStandardName);
					// Integer division by 60 drops any remainder: a bias of 300 gives 5, and 330
					// also gives 5.
					GMTOffset = tz.Bias / 60;
					StandardName = timeZoneStandardName;
					TranslatedDisplayName = "";
					UseServerTime = false;
				}
				catch
				{
					StandardName = PosSystemNoneName;
					SystemTimeZoneStandardName = RegistryTimeZoneInformation.CurrentTimeZone.StandardName;
					UseServerTime = true;
				}
			}
		}

		public string RegistryKey
		{
			get{return _registryKey;}
			set{_registryKey = value;}
		}
		
		public string StandardName
		{
			get{return _stdName;}
			// First resets to "none" and server time. It then accepts value only if it matches a
			// listed zone's Name or StandardName, ignoring case. "none", null or an unknown name
			// keeps the reset state.
			set
			{
				_stdName = PosSystemNoneName;
				_useServerTime = true;
				if( string.Compare(value,PosSystemNoneName,true) != 0)
				{
					RegistryTimeZoneInformation[] timeZones = RegistryTimeZoneInformation.EnumZones();
					foreach(RegistryTimeZoneInformation info in timeZones)
					{
						if( string.Compare(info.Name, value,true) == 0 
							|| string.Compare(info.StandardName, value,true) == 0 
							)
						{
							_stdName = value;
							_useServerTime = false;
							return;
						}
					}
				}
			}
		}

		public string TranslatedDisplayName
		{
			get{return _translatedDisplayName;}
			set{_translatedDisplayName = value;}
		}

		public bool UseServerTime
		{
			get{return _useServerTime;}
			set{_useServerTime = value;}
		}

		public string SystemTimeZoneStandardName
		{
			get{return _systemTZStdName;}
			set
			{
				RegistryTimeZoneInformation[] timeZones = RegistryTimeZoneInformation.EnumZones();
				foreach(RegistryTimeZoneInformation info in timeZones)
				{
					if( string.Compare(info.Name, value, true) == 0 
						|| string.Compare(info.StandardName, value, true) == 0 )
					{
						_systemTZStdName = value;
						return;
					}
				}
				throw new ArgumentOutOfRangeException("Name", value, "Unknown time zone key name.");
			}
		}


	}
}
