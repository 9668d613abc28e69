using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace DalveRio.Common
{
    /// <summary>
    /// A hashtable object that stores the name of the Style object as well as the properties
    /// that hold the style attributes
    /// </summary>
    public class Style : Hashtable
    {
        #region Private Attributes

        /// <summary>
        /// The name is held apart from the hashtable entries, so it never counts as a style
        /// attribute and AssignThisStyleTo never applies it.
        /// </summary>
        private string _name = string.Empty;

        #endregion

        #region Construction

        /// <summary>
        /// Construct a unique named Style object
        /// </summary>
        /// <param name="name">unique style object name</param>
        public Style(string name)
        {
            this.Name = name;
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets and sets the style name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Add a key/value pair to the Style object
        /// </summary>
        /// <param name="key">name</param>
        /// <param name="value">value</param>
        public override void Add(object key, object value)
        {
            // Keys must be strings, because AssignThisStyleTo looks entries up by property name. A
            // null key throws NullReferenceException here, before the type check runs.
            if( key.GetType() != typeof(string) ) throw new ArgumentException("Parameter must be string type.", "key");
            base.Add (key, value);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Assigns the properties of this style to the specified object's properties 
        /// that exist in both objects
        /// </summary>
        /// <param name="obj">Object to which the style should be applied</param>
        /// <returns>The count of styles applied</returns>
        public int AssignThisStyleTo(object obj) 
        {
            int count = 0;
            // Only public instance properties are considered. Entries with no matching property
            // name are ignored.
            foreach(PropertyInfo info in obj.GetType().GetProperties())
            {
                if(this.Contains(info.Name))
                {
                    try
                    {
                        // A value whose type does not fit the property throws ArgumentException.
                        // That entry is skipped and not counted, and the remaining properties are
                        // still tried. Any other exception, such as one from a read-only property
                        // or one thrown by a setter, still propagates.
                        info.SetValue(obj, this[info.Name], null);
                        count++;
                    }
                    catch(System.ArgumentException) {} // not a nice try-catch, but it works
                }
            }
            return count;
        }

        #endregion
    }
}
