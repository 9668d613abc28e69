using System;
using System.Collections;

namespace DalveRio.Common
{
	/// <summary>
	/// A hashtable object that stores a collection of Style objects
	/// </summary>
	public class StyleSheet : Hashtable
	{
		#region Construction

		public StyleSheet()
		{
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Add a style object to the collection
		/// </summary>
		/// <param name="key">The Style name</param>
		/// <param name="value">The Style object</param>
		public override void Add(object key, object value)
		{
			// A null value throws NullReferenceException rather than ArgumentException.
			if( key.GetType() != typeof(string) ) throw new ArgumentException("Parameter must be string type.", "key");
			// The check is for the exact type, so a subclass of Style is rejected here. The
			// Add(Style) overload below accepts it.
			if( value.GetType() != typeof(Style) ) throw new ArgumentException("Parameter must be Style type.", "value");
			base.Add (key, value);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Add a style object to the collection
		/// </summary>
		/// <param name="style"></param>
		public void Add(Style style)
		{
			// This calls base.Add directly, which skips the type checks. A duplicate style name
			// throws ArgumentException, as with any Hashtable.
			base.Add(style.Name, style);
		}
		
		/// <summary>
		/// Assigns a style to an object if contained in the stylesheet
		/// </summary>
		/// <param name="styleName">Name of the style to assign</param>
		/// <param name="obj">Object to which the style should be assigned</param>
		/// <returns>The count of styles applied if the style is contained, -1 if it is not</returns>
		public int AssignStyle(string styleName, object obj)
		{
			// A null styleName makes Contains throw ArgumentNullException.
			if( this.Contains(styleName) )
			{
				return ((Style)this[styleName]).AssignThisStyleTo(obj);
			}
			// -1 means the style is missing. 0 means the style was found but matched no property
			// of the object.
			return -1;
		}

		#endregion
	}
}
