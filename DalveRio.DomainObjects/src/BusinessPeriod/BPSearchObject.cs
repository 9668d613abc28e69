/*
 * Extends GenericSearchObject with one flag, GetRules, kept in a protected field and false by
 * default.
 */
using System;

namespace DalveRio.DomainObjects.BusinessPeriod
{
    [Serializable]
    public class BPSearchObject : GenericSearchObject 
    {
        protected bool _getRules = false;

        public bool GetRules
        {
            get { return _getRules; }
            set { _getRules = value; }
        }
    }
}
