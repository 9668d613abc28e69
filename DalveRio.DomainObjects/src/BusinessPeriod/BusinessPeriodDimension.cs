/*
 * Two search-result wrappers over SearchResultsBase. Each overrides Results only to attach an
 * XmlElement attribute naming the item type, so XmlSerializer writes and reads the array items as
 * that type.
 */
using System;
using System.Xml.Serialization;

using DalveRio.DomainObjects;

namespace DalveRio.DomainObjects.BusinessPeriod
{
    [Serializable]
    public class BPDimensionSearchResults : SearchResultsBase
    {
        [XmlElement(typeof(BusinessPeriodRecord))]
        public override object[] Results
        {
            get { return _results; }
            set { _results = value; }
        }
    }

    [Serializable]
    public class BPSearchResults : SearchResultsBase
    {
        [XmlElement(typeof(BusinessPeriodConfigRule))]
        public override object[] Results
        {
            get { return _results; }
            set { _results = value; }
        }
    }
}
