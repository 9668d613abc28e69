#region Using Statements
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using DalveRio.DomainLogic.Remotable;
#endregion

namespace DalveRio.DomainObjects.SMU
{
    /// <summary>Defines the state of an individual terminal</summary>
    [Serializable]
	public class TMU_Status : LsrSerializableDTO
	{
		#region fields

		/// <summary>
		/// Fixed byte size of the serialized terminal status record; the packed struct below is
		/// laid out to fill exactly this many bytes.
		/// </summary>
		public const int size = 200;
        
        /// <summary>
        /// Holds every value; all properties read and write this struct, so it is the one source of
        /// truth for both binary and XML forms.
        /// </summary>
        private STRUCT_TMU_STATUS internalStruct;

        protected override ILSRStruct LsrData
        {
            get { return internalStruct; }
        }
        
        #endregion

		#region constructors

        /// <summary>Deserializing constructor</summary>
        /// <param name="data">A byte array to be deserialized</param>
		public TMU_Status(byte[] data)
		{
            // The struct must exist before LsrDeSerialize fills it from the byte array.
            internalStruct = new STRUCT_TMU_STATUS();
            LsrDeSerialize(data);
        }

        /// <summary>Constructor</summary>
        public TMU_Status()
		{
            internalStruct = new STRUCT_TMU_STATUS();
		}

		#endregion

		#region Serialization

        /// <summary>Serialize the object to an XML string</summary>
        public string ToXML()
        {
            StringWriter sw=null;  
            XmlTextWriter xw=null;  
            try
            {
                StringBuilder sb = new StringBuilder();
                sw=new StringWriter(sb);
                xw=new XmlTextWriter(sw);
         
                xw.Formatting = Formatting.Indented;
                // Serializes the public read/write properties, which all forward to the packed
                // struct.
                XmlSerializer serial = new XmlSerializer(typeof(TMU_Status));
                serial.Serialize(xw,this);
                return sb.ToString();
            }   
  
            finally
            {
                // Close failures are swallowed so they cannot replace the result or the original
                // exception.
                try
                {
                    sw.Close();
                    xw.Close();
                }
                catch (Exception)
                {

                }
            }
        }
        

        /// <summary>Create a TMU_Status object from XML</summary>
        /// <param name="xml">String containing the object</param>
        public static TMU_Status FromXML(string xml)
        {
            StringReader sr=null;  
            XmlTextReader xr=null;  
            try
            {
                sr=new StringReader(xml);
                xr=new XmlTextReader(sr);
                // DTD processing is refused, so input that carries a DTD fails to deserialize
                // instead of being expanded.
                xr.DtdProcessing = DtdProcessing.Prohibit;
         
                XmlSerializer serial = new XmlSerializer(typeof(TMU_Status));
                object obj=serial.Deserialize(xr);
                return (TMU_Status)obj;
            }   
  
            finally
            {
                try
                {
                    sr.Close();
                    xr.Close();
                }
                catch(Exception)
                {

                }
            }
        }
  
		#endregion

		#region properties
	
		/// <summary>TermID</summary>
        public int TermID 
        {
            get{return internalStruct.TermID;}
            set{internalStruct.TermID = value;}
        }

        /// <summary>The assigned profit center ID</summary>
        public int ProfitCenterID 
        {
            get{return internalStruct.ProfitCenterID;}
            set{internalStruct.ProfitCenterID = value;}
        }

        /// <summary>The assigned enterprise ID</summary>
        public int EnterpriseID
        {
            get { return internalStruct.EnterpriseID; }
            set { internalStruct.EnterpriseID = value; }
        }

        /// <summary>The assigned store ID</summary>
        public int StoreID 
        {
            get{return internalStruct.StoreID;}
            set{internalStruct.StoreID = value;}
        }

        /// <summary>The logged in employee (if applicable)</summary>
        public int SignonEmpID 
        {
            get{return internalStruct.SignonEmpID;}
            set{internalStruct.SignonEmpID = value;}
        }

        /// <summary>The ID of the jobcode the employee is logged in with</summary>
        public int SignonJobcodeID 
        {
            get{return internalStruct.SignonJobcodeID;}
            set{internalStruct.SignonJobcodeID = value;}
        }

        /// <summary>0 = Offline, 1 = Online, 2 = OnlineAllFileDownloaded</summary>
        public int OnlineStatus 
        {
            get{return internalStruct.OnlineStatus;}
            set{internalStruct.OnlineStatus = value;}
        }

        /// <summary>The ID of the current meal period</summary>
        public int MealPeriodID 
        {
            get{return internalStruct.MealPeriodID;}
            set{internalStruct.MealPeriodID = value;}
        }

        /// <summary>Used to sync clock of terminal with clock in store server</summary>
        public int CurrClockTime 
        {
            get{return internalStruct.CurrClockTime;}
            set{internalStruct.CurrClockTime = value;}
        }

        /// <summary>The timestamp showing when the terminal configuration was last downloaded</summary>
        public int ConfigLoadTime 
        {
            get{return internalStruct.ConfigLoadTime;}
            set{internalStruct.ConfigLoadTime = value;}
        }

        /// <summary>The timestamp showing when the terminal program was last downloaded</summary>
        public int ProgramLoadTime 
        {
            get{return internalStruct.ProgramLoadTime;}
            set{internalStruct.ProgramLoadTime = value;}
        }

        /// <summary>The IP address of the terminal</summary>
        public string TerminalIP 
        {
            get{return internalStruct.TerminalIP;}
            set{internalStruct.TerminalIP = value;}
        }

        /// <summary>The IP address of the default store server</summary>
        public string LTS_ServerIp 
        {
            get{return internalStruct.LTS_ServerIP;}
            set{internalStruct.LTS_ServerIP = value;}
        }

        /// <summary>The current version of the POS software</summary>
        public string VersionNumber 
        {
            get{return internalStruct.VersionNumber;}
            set{internalStruct.VersionNumber = value;}
        }

        /// <summary>Determines whether or not Training mode is on</summary>
        public bool TrainingOn 
        {
            // Any nonzero stored byte other than 1 reads as false here.
            get{return (internalStruct.Training_On == 1);}
            set{if(value == true)internalStruct.Training_On = 1; else internalStruct.Training_On = 0;}
        }

        /// <summary>Determines whether or not the terminal is currently locked</summary>
        public byte TerminalLocked 
        {
            get{return internalStruct.TerminalLocked;}
            set{internalStruct.TerminalLocked = value;}
        }

        /// <summary>0 = display transaction screen, 1 = display Tendering Screen, 2 = to redisplay last check (after sending Tlog data during tendering screen), 3 = Post Tender screen</summary>
        public int ScreenState 
        {
            get{return internalStruct.ScreenState;}
            set{internalStruct.ScreenState = value;}
        }

        /// <summary>If ScreenState is 2, this specifies the lastCheckID of the transaction to display on the transaction screen</summary>
        public int LastCheckID 
        {
            get{return internalStruct.LastCheckID;}
            set{internalStruct.LastCheckID = value;}
        }

        /// <summary>The employee ID of the employee opening/using the drawer</summary>
        public int Drawer1_EmpID 
        {
            get{return internalStruct.Drawer1_EmpID;}
            set{internalStruct.Drawer1_EmpID = value;}
        }

        /// <summary>The employee ID of the employee opening/using the second drawer</summary>
        public int Drawer2_EmpID 
        {
            get{return internalStruct.Drawer2_EmpID;}
            set{internalStruct.Drawer2_EmpID = value;}
        }

        /// <summary>The number of transactions in the terminal tlog</summary>
        public int TLogCheckCount
        {
            get{return internalStruct.TLogCheckCount;}
            set{internalStruct.TLogCheckCount = value;}
        }

        /// <summary>Whether or not the terminal is online = 0 Off Line, &lt; 0 No Connection to Self, &gt; 0 Online</summary>
        public sbyte Terminal_Online
        {
            get { return internalStruct.Terminal_Online; }
            set { internalStruct.Terminal_Online = value; }
        }

        /// <summary>Whether or not the store server is online = 0 Off Line, &lt; 0 No Connection to Self, &gt; 0 Online</summary>
        public sbyte LSR_ServerOnline
        {
            get { return internalStruct.LSR_ServerOnline; }
            set { internalStruct.LSR_ServerOnline = value; }
        }

        /// <summary>Determines whether the check can be sent via LTS = 0 Not Available, &gt; 0 Available</summary>
        public sbyte LTS_Available
        {
            get { return internalStruct.LTS_Available; }
            set { internalStruct.LTS_Available = value; }
        }

        /// <summary>Determines whether LTS has finished its initialization = 0 Not Finished, &gt; 0 Finished</summary>
        public byte LTS_InitSuccess
        {
            get { return internalStruct.LTS_InitSuccess; }
            set { internalStruct.LTS_InitSuccess = value; }
        }

        /// <summary>The last time the Terminal reported its status to the server</summary>
        public int SetupMgrLastRunTime
        {
            get { return internalStruct.SetupMgrLastRunTime; }
            set { internalStruct.SetupMgrLastRunTime = value; }
        }

        /// <summary>The OS Current Version</summary>
        public string OSCurrentVersion
        {
            get { return internalStruct.OSCurrentVersion; }
            set { internalStruct.OSCurrentVersion = value; }
        }

        /// <summary>The OS Product Name</summary>
        public string OSProductName
        {
            get { return internalStruct.OSProduceName; }
            set { internalStruct.OSProduceName = value; }
        }

        /// <summary>The OS CSD Version</summary>
        public string OSCSDVersion
        {
            get { return internalStruct.OSCSDVersion; }
            set { internalStruct.OSCSDVersion = value; }
        }

        /// <summary>The last check sequence number</summary>
        public int LastCheckSequenceNumber
        {
            get { return internalStruct.LastCheckSequenceNumber; }
            set { internalStruct.LastCheckSequenceNumber = value; }
        }

        /// <summary>SMU Message receive port as configured in the database</summary>
        public short SmuMessageReceivePort
        {
            get { return internalStruct.SmuMessageReceivePort; }
            set { internalStruct.SmuMessageReceivePort = value; }
        }

        /// <summary>Indicates the SMU interface type. Valid values seen to date: 2 - Row-based, 4 - Set-based</summary>
        public short SmuInterfaceType
        {
            get { return internalStruct.SmuInterfaceType; }
            set { internalStruct.SmuInterfaceType = value; }
        }

        /// <summary>Map for screen layout menu item buttons if enabled </summary>
        public short IcdGroupId
        {
            get { return internalStruct.IcdGroupId; }
            set { internalStruct.IcdGroupId = value; }
        }

        /// <summary>
        /// Stored as bit 0 of flags1; the setter keeps the other seven bits unchanged.
        /// </summary>
        public bool IncludeOnlineOrder
        {
            get { return (internalStruct.flags1 & 1) != 0; }
            // Clears bit 0, then ORs in the new value. Example: flags1 0x06 with true gives 0x07.
            set { internalStruct.flags1 = (byte)((internalStruct.flags1 & ~1) | (value ? 1 : 0)); }
        }
		#endregion

		#region Overridden methods

        /// <summary>
        /// Lists only the leading integer fields, not the strings, flags or drawer data.
        /// </summary>
        public override string ToString()
        {
            return string.Format(@"struct TMU_STATUS_DATA 
   TermID->{0}
   ProfitCenterID->{1}
   EnterpriseID->{2}
   StoreID->{3}
   SignonEmpID->{4}
   SignonJobcodeID->{5}
   OnlineStatus->{6}
   MealPeriodID->{7}
   CurrClockTime->{8}
   ConfigLoadTime->{9}
   ProgramLoadTime->{10}", TermID, ProfitCenterID, EnterpriseID, StoreID, SignonEmpID,
                SignonJobcodeID, OnlineStatus, MealPeriodID, CurrClockTime,
                ConfigLoadTime, ProgramLoadTime);
        }
        #endregion

		#region STRUCT_TMU_STATUS_DATA
		/// <summary>
		/// Field order, types and SizeConst values set the packed byte layout; reordering or
		/// resizing any field shifts every later field. With Pack=1 the fields sum to exactly 200
		/// bytes.
		/// </summary>
		[Serializable] 
		[StructLayout(LayoutKind.Sequential, Pack=1)]
        private class STRUCT_TMU_STATUS : ILSRStruct
		{ 			
			public int TermID;
			public int ProfitCenterID;
            public int EnterpriseID;
			public int StoreID;
			public int SignonEmpID;
			public int SignonJobcodeID;
			public int OnlineStatus;
			public int MealPeriodID;
			public int CurrClockTime;
			public int ConfigLoadTime;
			public int ProgramLoadTime;
			/// <summary>
			/// ByValTStr fixes the buffer at 16 characters, and longer values are cut off when
			/// marshaled.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)] public string TerminalIP = "";
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)] public string LTS_ServerIP = "";
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=20)] public string VersionNumber = ""; 
			public byte Training_On;
			public byte TerminalLocked;
			public int ScreenState;
			public int LastCheckID;
			public int Drawer1_EmpID;
			public int Drawer2_EmpID;
			public int TLogCheckCount;
			public sbyte Terminal_Online;
			public sbyte LSR_ServerOnline;
			public sbyte LTS_Available;
			public byte LTS_InitSuccess;
			public int SetupMgrLastRunTime;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=6)] public string OSCurrentVersion = "";
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=18)] public string OSCSDVersion = "";
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)] public string OSProduceName = "";
            public int LastCheckSequenceNumber;
            /// <summary>
            /// Defaults to 8001 so a fresh status has a port before any data is loaded.
            /// </summary>
            public short SmuMessageReceivePort = 8001; // port on which the terminal is configured to receive transaction pushes
			public short SmuInterfaceType;
			public short IcdGroupId;
			public byte flags1;
			/// <summary>
			/// Reserved trailing bytes that pad the record to its fixed size; shrink this array if
			/// a field is added.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=7)]
			public byte[] future;
        } 

		#endregion
	}
}
