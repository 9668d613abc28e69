/*
 * Serializable holder for one business period row: an Int64 ID, customer, enterprise and group
 * IDs, and a start and end time, each exposed through a plain get/set property.
 */
using System;
using System.Xml.Serialization;

using DalveRio.DomainObjects;

namespace DalveRio.DomainObjects.BusinessPeriod
{
    [Serializable]
    public class BusinessPeriodRecord
    {
        /// <summary>
        /// Value assigned to _groupID by default, so a new record starts at group 1 until GroupID
        /// is set.
        /// </summary>
        public const int BUSINESS_PERIOD_GROUPID_ENT_LEVEL = 1;

        /// <summary>
        /// DateTime cannot be a const in C#, so the date bounds are static readonly fields built
        /// once when the type loads.
        /// </summary>
        public static readonly DateTime MAX = new DateTime(9999, 12, 31);
        public static readonly DateTime MIN = new DateTime(1900, 1, 1);

        /// <summary>
        /// Both times stay at default(DateTime) until set, because the constructor assigns nothing.
        /// </summary>
        private DateTime _start_date_time;
        private DateTime _end_date_time;
        private Int64 _business_period_dim_id;
        private int _customerID;
        private int _entID;
        private int _groupID = BUSINESS_PERIOD_GROUPID_ENT_LEVEL;

        public BusinessPeriodRecord()
        {
        }

        public Int64 BusinessPeriodID
        {
            get
            {
                return _business_period_dim_id;
            }

            set
            {
                _business_period_dim_id = value;
            }

        }
        
        public int CustomerID
        {
            get
            {
                return _customerID;
            }
            set
            {
                _customerID = value;
            }
        }
        public int EnterpriseID
        {
            get
            {
                return _entID;
            }
            set
            {
                _entID = value;
            }
        }
        public int GroupID
        {
            get
            {
                return _groupID;
            }
            set
            {
                _groupID = value;
            }
        }

        public DateTime StartDateTime
        {
            get
            {
                return _start_date_time;
            }
            set
            {
                _start_date_time = value;
            }
        }

        public DateTime EndDateTime
        {
            get
            {
                return _end_date_time;
            }
            set
            {
                _end_date_time = value;
            }
        }
    }
}
