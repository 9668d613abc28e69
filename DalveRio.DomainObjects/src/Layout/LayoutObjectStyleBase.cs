/*
 * Abstract base for an object's look. It holds a Size and a ShapeIdentifier code and compares both
 * in Equals. It also turns them into audit pairs of internationalized text placeholders for the
 * shape, width and height.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects.Layout
{
    /// <summary>
    /// Inherited base object for representing the look of a LayoutObject
    /// </summary>
    [Serializable()]
    public abstract class LayoutObjectStyleBase : ICloneable
    {
        /// <summary>
        /// Size of this object in pixels
        /// </summary>
        public LayoutSize Size;

        /// <summary>
        /// A coded value identifying various shapes (no more than 64k variations)
        /// </summary>
        public int ShapeIdentifier;

        public abstract object Clone();

        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
            {
                return true;
            }

            LayoutObjectStyleBase objectToCompareWith = obj as LayoutObjectStyleBase;
            if (objectToCompareWith == null)
            {
                return false;
            }

            // A null Size equals only another null Size; otherwise Size.Equals compares Width and
            // Height.
            if (Size != null)
            {
                if (!Size.Equals(objectToCompareWith.Size))
                {
                    return false;
                }
            }
            else if (objectToCompareWith.Size != null)
            {
                return false;
            }

            if (ShapeIdentifier != objectToCompareWith.ShapeIdentifier)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public virtual List<ConfigurationDataPair> GetAuditValues()
        {
            var auditValues = new List<ConfigurationDataPair>();

            // -1 is kept for any ShapeIdentifier outside 1 to 4, and it is still passed to the
            // placeholder call.
            int shapeIntlId = -1;

            // Example: ShapeIdentifier 3 sets shapeIntlId to 3853, so the Shape pair gets the
            // placeholder for text ID 3853.
            switch (ShapeIdentifier)
            {
                case 1: // in picture box
                    shapeIntlId = 3852; //"Picture Box"
                    break;
                case 2: // rounded
                    shapeIntlId = 3851; //"Rounded"
                    break;
                case 3: // oval
                    shapeIntlId = 3853; //"Oval"
                    break;
                case 4: // rectangle
                    shapeIntlId = 3854; //"Rectangle"
                    break;

            }

            auditValues.Add(new ConfigurationDataPair(ConfigurationEvent.GetIntlTextPlaceholder(3618), ConfigurationEvent.GetIntlTextPlaceholder(shapeIntlId))); //3618 = "Shape"
            // Size must be set before this call, or Size.Width throws NullReferenceException.
            auditValues.Add(new ConfigurationDataPair(ConfigurationEvent.GetIntlTextPlaceholder(1401), Size.Width.ToString())); //1401 = "Width"
            auditValues.Add(new ConfigurationDataPair(ConfigurationEvent.GetIntlTextPlaceholder(1400), Size.Height.ToString())); //1400 = "Height"

            // Returns three pairs in a fixed order: shape, width, height. Because the method is
            // virtual, an override can call the base to reuse them.
            return auditValues;
        }
    }
}
