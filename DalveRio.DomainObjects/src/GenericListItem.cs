using System;
using System.Runtime.Serialization;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for GenericListItem.
	/// </summary>
	[Serializable]
    [DataContract]
    public class GenericListItem : IGenericListItem, IComparable
    {
        private int _id;

        [DataMember]
        public virtual int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int EnterpriseCreatedId { get; set; }

        [DataMember]
        public bool Loaded { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string VoidReasonType { get; set; }

        [DataMember]
        public bool EmpRestriction { get; set; }

        [DataMember]
        public decimal AdditionalId { get; set; }

        //the reason these are so boring is for serialization of this object to webservice methods.
        public GenericListItem()
        {
            Name = string.Empty;
            ID = 0;
            Loaded = true;
        }

        public GenericListItem(string name, int id)
        {
            Name = name;
            ID = id;
            Loaded = true;
        }

        public GenericListItem(string name, int id, bool loaded)
        {
            Name = name;
            ID = id;
            Loaded = loaded;
        }

        public GenericListItem(string name, int id, bool loaded, decimal additionalId)
        {
            Name = name;
            ID = id;
            Loaded = loaded;
            AdditionalId = additionalId;
        }

        public virtual int CompareTo(object obj)
        {
            if (obj is GenericListItem glItem)
            {
                // For negative ids, just compare ids to keep negative ids at the front.
                if (this.ID < 0 || glItem.ID < 0)
                {
                    // Negative IDs sort among themselves by ID and always ahead of non-negative
                    // ones, from either side of the comparison.
                    return this.ID < 0 && glItem.ID < 0 ? this.ID.CompareTo(glItem.ID) : (this.ID < 0 ? -1 : 1);
                }

                // Items with a non-negative ID sort by Name with an ordinal-culture string
                // compare, so a null Name here throws.
                return this.Name.CompareTo(glItem.Name);
            }

            // Any object that is not a GenericListItem, including null, sorts after this item.
            return -1;
        }
    }
}
