/*
 * Extends GenericListItem by storing a string abbreviation next to the name and id that the base
 * constructor receives.
 */
using System;

namespace DalveRio.DomainObjects
{
    /// <summary>
    /// A data object which stores both a list item and an associated abbreviation
    /// </summary>
    [Serializable]
    public class AbbreviatedGenericListItem : GenericListItem
    {
        #region Construction

        public AbbreviatedGenericListItem()
        {
        }

        public AbbreviatedGenericListItem(string name, int id, string abbr)
            : base(name, id)
        {
            _abbreviation = abbr;
        }

        #endregion

        #region Public Attributes

        public string Abbreviation
        {
            get
            {
                return _abbreviation;
            }
            set
            {
                _abbreviation = value;
            }
        }

        #endregion

        #region Private Attributes

        /// <summary>
        /// Starts as an empty string, so an item built with the parameterless constructor returns
        /// "" rather than null, though the three-argument constructor can still store null.
        /// </summary>
        private string _abbreviation = "";

        #endregion
    }
}
