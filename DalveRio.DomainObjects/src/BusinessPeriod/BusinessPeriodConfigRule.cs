/*
 * Adapts a BusinessPeriodRule into a serializable list item. The copying constructor lifts a
 * rule's values into the inherited fields, and ID exposes the inherited _id as an int. The
 * validation members accept every input, returning true and an empty message.
 */
using System;

namespace DalveRio.DomainObjects.BusinessPeriod
{
    [Serializable]
    public class BusinessPeriodConfigRule : BusinessPeriodRule, IGenericListItem, IValidatable
    {
        private string _name = "Default";

        public BusinessPeriodConfigRule()
        {
        }

        /// <summary>
        /// Copies each listed value from castee, writing some fields directly and the period and
        /// repeat-range bounds through their property setters. A null castee throws
        /// NullReferenceException on the first read.
        /// </summary>
        public BusinessPeriodConfigRule(BusinessPeriodRule castee)
        {
            this._id = castee.BusinessPeriodID;
            this._storeID = castee.StoreID;
            this._repeats = castee.Repeats;
            this._isBasis = castee.IsBasisPeriod;
            this.StartofBusinessPeriod = castee.StartofBusinessPeriod;
            this.EndofBusinessPeriod = castee.EndofBusinessPeriod;
            this._frequency = castee.RepeatFrequency;
            this.StartofRepeatRange = castee.StartofRepeatRange;
            this.EndofRepeatRange = castee.EndofRepeatRange;
            this._noRepeatRangeEnd = castee.NoRepeatRangeEnd;
            this._repeatRangeDayOfWeekStart = castee.RepeatRangeDayOfWeekStart;
            this._repeatRangeDayOfWeekEnd = castee.RepeatRangeDayOfWeekEnd;
            this._rowVersion = castee.RowVersion;
        }

        #region IGenericListItem Members
        public int ID
        {
            get
            {
                return (int)this._id;
            }
            set
            {
                this._id = value;
            }
        }
        public string Name
        {
            get
            {
                return "Default";
            }
            set
            {
                this._name = value;
            }
        }

        /// <summary>
        /// Auto-property with no backing logic; it stays 0 unless set, and the copying constructor
        /// does not copy it.
        /// </summary>
        public int EnterpriseCreatedId { get; set; }
        #endregion

        #region IValidatable Members

        public bool Validate(int field)
        {
            return true;
        }

        public bool Validate(bool ignoreAssignments)
        {
            return true;
        }

        public string GetValidationMessage(string lang, int field)
        {
            return string.Empty;
        }
        public string GetValidationMessage(string lang, bool ignoreAssignments)
        {
            return string.Empty;
        }

        #endregion
    }
}
