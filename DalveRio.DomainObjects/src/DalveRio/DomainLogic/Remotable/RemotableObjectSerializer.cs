using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace DalveRio.DomainLogic.Remotable
{
	public class RemotableObjectSerializer
	{
		#region Construction
		protected RemotableObjectSerializer() { }
		#endregion

		/// <summary>
		/// Creates a object from an XML string that is serialized XML for 
		/// the the passed object type.
		/// </summary>
		/// <param name="objType">Object Type to deserialize</param>
		/// <param name="xml">XML to format into an object</param>
		/// <returns></returns>
		public static object ObjectFromXmlString(Type objType,string xml) 
		{
			StringReader reader = null;
			XmlTextReader xrw = null;
			try
			{
				reader = new StringReader(xml);
				xrw= new XmlTextReader(reader);
				// DTD processing is prohibited, so XML that contains a DOCTYPE fails and is
				// wrapped below as an ApplicationException.
				xrw.DtdProcessing = DtdProcessing.Prohibit;
				// A new XmlSerializer is built on every call for the given type.
				XmlSerializer serializer = new XmlSerializer( objType );
				return serializer.Deserialize( xrw );
			}
			catch( Exception ae ) 
			{
				// Every failure, including a null xml argument, becomes an ApplicationException.
				// The original exception is kept as the inner exception.
				throw new ApplicationException("Exception of type " + ae.GetType ().Name + " attempting to Deserialize xml, "
					+ ae.Message + ", " + (ae.InnerException != null ? ae.InnerException.Message : string.Empty),ae);
			}
			finally
			{
				// The XML reader is closed before the StringReader it wraps.
				if(xrw != null)
					xrw.Close();
				xrw= null;
				if(reader!=null)
					reader.Close();
				reader=null;
			}
		}
		/// <summary>
		/// Returns an xml formated string in the format from the class object that the xml represents.
		/// </summary>
		/// <param name="message">Object to seialize to a string</param>
		/// <param name="indent">Whether to indent formatting. Off saves space transfering via message system</param> 
		public static string FormatObjToString( object message, bool indent ) 
		{
			StringWriter sw = null;
			XmlTextWriter tw = null;
			try
			{
				sw = new StringWriter();
				tw = new XmlTextWriter( sw ); 
				// Without indentation the XML has no added whitespace, which keeps messages
				// smaller on the wire.
				if(!indent) 
					tw.Formatting = System.Xml.Formatting.None; 
				else 
					tw.Formatting = System.Xml.Formatting.Indented;
				// Serialization uses the runtime type, so a null message throws
				// NullReferenceException here and is wrapped below.
				XmlSerializer s = new XmlSerializer( message.GetType() );
				s.Serialize( tw, message );
				// The text is read before the finally block closes the writers.
				return sw.ToString();
			}
			catch( Exception ae ) 
			{
				string strInner = string.Empty;
				if(ae.InnerException!=null)
					strInner = ae.InnerException.Message;

				throw new ApplicationException("Exception of type " + ae.GetType ().Name + " trying to serialize message, "
					+ ae.Message + ", " + strInner,ae);
			}
			finally
			{
				if(tw != null)
					tw.Close();
				tw= null;
				if(sw!=null)
					sw.Close();
				sw=null;
			}
		}
	}
}
