using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects.Layout
{
	/// <summary>
	/// A serializable object representing a single object within an object 
	/// layout (analogous to a System.Drawing.Control)
	/// </summary>
	[Serializable()]
	public class LayoutObject : ICloneable
	{
		/// <summary>
		/// Location of this object within the layout
		/// </summary>
		public LayoutPoint Location;

		/// <summary>
		/// Look of this object
		/// </summary>
		public LayoutObjectStyleBase Style;

		/// <summary>
		/// Type of the object this LayoutObject represents
		/// </summary>
		public LayoutObjectTypeBase ObjectType;

		/// <summary>
		/// Function of this object
		/// </summary>
		public LayoutObjectFunctionBase Function;

		/// <summary>
		/// ID of the image shown on this object
		/// </summary>
		public int ImageId;

		/// <summary>
		/// True if the image is shown
		/// </summary>
		public bool ShowImage = true;

		/// <summary>
		/// True if the label is shown
		/// </summary>
		public bool ShowLabel = true;

		/// <summary>
		/// ARGB value of the border color
		/// </summary>
		public int BorderColor = Color.SkyBlue.ToArgb();

		/// <summary>
		/// Construct a plain LayoutObject
		/// </summary>
		public LayoutObject()
		{ }

		/// <summary>
		/// Copy constructor, clones the child objects
		/// </summary>
		/// <param name="layoutObject"></param>
		public LayoutObject( LayoutObject layoutObject )
		{
			// Each child is cloned so the copy shares no mutable parts with the source; null
			// children stay null.
			Location = layoutObject.Location != null ? (LayoutPoint) layoutObject.Location.Clone() : null;
			Style = layoutObject.Style != null ? (LayoutObjectStyleBase) layoutObject.Style.Clone() : null;
			ObjectType = layoutObject.ObjectType != null ? (LayoutObjectTypeBase) layoutObject.ObjectType.Clone() : null;
			Function = layoutObject.Function != null ? (LayoutObjectFunctionBase) layoutObject.Function.Clone() : null;
			ImageId = layoutObject.ImageId;
			ShowImage = layoutObject.ShowImage;
			ShowLabel = layoutObject.ShowLabel;
			BorderColor = layoutObject.BorderColor;
		}
		
		/// <summary>
		/// Provides the logic to clone this object, used by desirializers when wrapping 
		/// LO objects into slightly differen LO subtype objects
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return new LayoutObject( this );
		}
			 

		/// <summary>
		/// Compares only Location, Style, ObjectType and Function; ImageId, ShowImage, ShowLabel
		/// and BorderColor are ignored.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( base.Equals( obj ) )
			{
				return true;
			}

			LayoutObject objectToCompareWith = obj as LayoutObject;
			if ( objectToCompareWith == null )
			{
				return false;
			}

			if ( Location != null )
			{
				if ( !Location.Equals( objectToCompareWith.Location ) )
				{
					return false;
				}
			}
			else if ( objectToCompareWith.Location != null )
			{
				return false;
			}

			if ( Style != null )
			{
				if ( !Style.Equals( objectToCompareWith.Style ) )
				{
					return false;
				}
			}
			else if ( objectToCompareWith.Style != null )
			{
				return false;
			}

			if ( ObjectType != null )
			{
				if ( !ObjectType.Equals( objectToCompareWith.ObjectType ) )
				{
					return false;
				}
			}
			else if ( objectToCompareWith.ObjectType != null )
			{
				return false;
			}

			if ( Function != null )
			{
				if ( !Function.Equals( objectToCompareWith.Function ) )
				{
					return false;
				}
			}
			else if ( objectToCompareWith.Function != null )
			{
				return false;
			}

			return true;
		}
		
		/// <summary>
		/// Uses reference identity, so two objects that compare equal can still have different hash
		/// codes.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// ObjectType, Location, Style and Function must all be non-null here, or this throws.
		/// </summary>
		public List<ConfigurationDataPair> GetAuditValues()
		{
			var auditValues = new List<ConfigurationDataPair>
				{
                    new ConfigurationDataPair(ConfigurationEvent.GetIntlTextPlaceholder(1393), ConfigurationEvent.GetIntlTextPlaceholder(ObjectType.IntlID)), //1393 = "Object Type", 
					new ConfigurationDataPair(ConfigurationEvent.GetIntlTextPlaceholder(301), ObjectType.ID) //301 = "Name"
				};

			auditValues.AddRange(Location.GetAuditValues());
			auditValues.AddRange(Style.GetAuditValues());
			auditValues.AddRange(Function.GetAuditValues());

			return auditValues;
		}
	}
}
