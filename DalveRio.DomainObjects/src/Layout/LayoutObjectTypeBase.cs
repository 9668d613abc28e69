using System;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects.Layout
{
    /// <summary>
    /// Inherited base object representing the type of an object within a LayoutObject
    /// </summary>
    [Serializable()]
    public abstract class LayoutObjectTypeBase : IGenericListItem, ICloneable
    {
        /// <summary>
        /// ID of the Type object
        /// </summary>
        protected int _id = 0;

        /// <summary>
        /// Name of the Type object
        /// </summary>
        protected string _name = "";


        /// <summary>
        /// Internationalization string ID of the type name
        /// </summary>
        protected int _typeNameIntlID = -1;

        /// <summary>
        /// Returns the name of the type (ProfitCenter, MenuItem, etc)
        /// </summary>
        public abstract string TypeName
        {
            get;
        }
        /// <summary>
        /// Implementing clone methods
        /// </summary>
        /// <returns></returns>
        public abstract object Clone();

        /// <summary>
        /// ID of this object
        /// </summary>
        public virtual int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Name of the associated object (ProfitCenter, MenuItem, etc)
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int EnterpriseCreatedId { get; set; }

        /// <summary>
        /// Returns the internationalization string ID that belongs to TypeName
        /// </summary>
        public int IntlID
        {
            // Read-only and -1 unless a subclass sets _typeNameIntlID.
            get { return _typeNameIntlID; }
        }

        /// <summary>
        /// Equality depends on _id and _name only; _typeNameIntlID and EnterpriseCreatedId are not
        /// compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
            {
                return true;
            }

            LayoutObjectTypeBase objectToCompareWith = obj as LayoutObjectTypeBase;
            if (objectToCompareWith == null)
            {
                return false;
            }

            if (_id != objectToCompareWith._id || _name != objectToCompareWith._name)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reference-based, so types that compare equal by ID and name may hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
