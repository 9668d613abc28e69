/*
 * Holds a terminal's device identity on top of the shared context and round-trips it two ways:
 * ISerializable, through GetObjectData and the protected constructor, and XML, through Create. The
 * ISerializable pair carries DeviceId, AuthCode and UniqueID after the base data; DeviceUuid and
 * StoreCdnUrl are written only by the XML path.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for TerminalContext.
	/// </summary>
	[Serializable]
	public class TerminalContext : ContextBase, ISerializable
	{
        public int DeviceId;
		public string AuthCode;
		public string UniqueID;
        public string DeviceUuid;

        /// <summary>
        /// XmlSerializer in Create needs this public parameterless constructor to build instances.
        /// </summary>
        public TerminalContext() { }
        public string StoreCdnUrl { get; set; }

		/// <summary>
		/// Reads the same keys that GetObjectData writes, so renaming a key on only one side makes
		/// loading throw.
		/// </summary>
		protected TerminalContext(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
            DeviceId = info.GetInt32("DeviceId");
			AuthCode = info.GetString("AuthCode");
			UniqueID = info.GetString("UniqueID");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Base data goes in first, matching the base constructor call that restores it.
			base.GetObjectData(info, context);

            info.AddValue("DeviceId", DeviceId);
            info.AddValue("AuthCode", AuthCode);
			info.AddValue("UniqueID", UniqueID);
		}

		/// <summary>
		/// Returns null instead of throwing when the XML is malformed or doesn't match this type,
		/// so callers must check for null.
		/// </summary>
		public static TerminalContext Create(string serializedXml)
		{
			XmlTextReader xmlTextReader = null;

			try
			{
				xmlTextReader = new XmlTextReader (new StringReader(serializedXml));
				// DTDs are refused and no external resolver is set, so the input cannot pull in
				// outside entities.
				xmlTextReader.DtdProcessing = DtdProcessing.Prohibit;
				xmlTextReader.XmlResolver = null;
				XmlSerializer serializer = new XmlSerializer (typeof (TerminalContext));
				TerminalContext terminalContext = (TerminalContext)serializer.Deserialize (xmlTextReader);

				return terminalContext;
			}
			catch (Exception ex)
			{
				ex.ToString();
				return null;
			}
			finally
			{
				xmlTextReader?.Close();
			}
		}

		public override string ToString()
		{
			// Example: enterprise 1, division 2, store 3 gives "1,2,3".
			return string.Format("{0},{1},{2}", EnterpriseID, DivisionID, StoreID);
		}
	}
}
