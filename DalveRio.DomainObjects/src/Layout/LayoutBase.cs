using System;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects.Layout
{
	/// <summary>
	/// Base object for a Layout (collection of LayoutObjects)
	/// </summary>
	[Serializable]
	public abstract class LayoutBase : ValidatableBase, IGenericListItem
	{
		/// <summary>
		/// Unique ID of the Layout
		/// </summary>
		protected int _id = 0;

		/// <summary>
		/// Screen layout type identification
		/// </summary>
		protected int _screenlayoutTypeid = 0;

		/// <summary>
		/// Customer created menu or predefined pre-populated menu
		/// </summary>
		protected int _screenTemplateTypeId = 0;

		/// <summary>
		/// Blueprint ID used as reference for restoring the initial Screen items / layout
		/// </summary>
		protected int _bluePrintId = 0;

		/// <summary>
		/// Name of the Layout
		/// </summary>
		protected string _name = "";

		/// <summary>
		/// LayoutObject child collection
		/// </summary>
		protected LayoutObject[] _LayoutObjects = new LayoutObject[0];

		/// <summary>
		/// ID of this layout
		/// </summary>
		public virtual int ID
		{
			// Zero means the layout has no ID assigned yet.
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Name of this Layout object
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// The Screen Layout Type ID 
		/// </summary>
		public virtual int ScreenLayoutTypeID
		{
			get { return _screenlayoutTypeid; }
			set { _screenlayoutTypeid = value; }
		}

		/// <summary>
		/// The Screen Template Type ID 
		/// </summary>
		public virtual int ScreenTemplateTypeID
		{
			get { return _screenTemplateTypeId; }
			set { _screenTemplateTypeId = value; }
		}

		/// <summary>
		/// The Blue Print ID 
		/// </summary>
		public virtual int BluePrintID
		{
			get { return _bluePrintId; }
			set { _bluePrintId = value; }
		}

        /// <summary>
        /// Plain auto-property outside the virtual pattern, so subclasses cannot override it.
        /// </summary>
        public int EnterpriseCreatedId { get; set; }

        /// <summary>
		/// Get or set the LayoutObject child collection
		/// </summary>
        public virtual LayoutObject[] LayoutObjects
		{
			// Starts as an empty array, never null, but the setter accepts null.
			get { return _LayoutObjects; }
            set { _LayoutObjects = value; }
		}
		#region ValidatableBase Members

		/// <summary>
		/// Methods to support the ValidatableBase inheritance
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		public override bool Validate(int field)
		{
            // Always reports the field as invalid; subclasses must override this to get real
            // validation.
            return false;
		}

		/// <summary>
		/// Methods to support the ValidatableBase inheritance
		/// </summary>
		/// <param name="ignoreAssignments"></param>
		/// <returns></returns>
		public override bool Validate(bool ignoreAssignments)
		{
            return false;
		}

		/// <summary>
		/// Methods to support the ValidatableBase inheritance
		/// </summary>
		/// <param name="lang"></param>
		/// <param name="field"></param>
		/// <returns></returns>
		public override string GetValidationMessage(string lang, int field)
		{
			// Returns null rather than a message; callers must allow for that.
			return null;
		}

		/// <summary>
		/// Methods to support the ValidatableBase inheritance
		/// </summary>
		/// <param name="lang"></param>
		/// <param name="ignoreAssignments"></param>
		/// <returns></returns>
		public override string GetValidationMessage(string lang, bool ignoreAssignments)
		{
			return null;
		}

		#endregion
	}
}
