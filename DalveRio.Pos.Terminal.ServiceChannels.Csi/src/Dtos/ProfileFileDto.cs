/*
 * Describes a file attached to a profile and supplies an equality comparer for it. The comparer
 * decides whether two entries are the same file by id and name, and for types other than CUSTOM
 * also by check type and tender. Any hash set or Distinct call that uses it relies on GetHashCode
 * and Equals agreeing.
 */
using System;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class ProfileFileDto
    {
        public int Id { get; set; }

        public int CustomerId { get; set; }

        public int EnterpriseId { get; set; }

        public string Name { get; set; }

        public ProfileFileType Type { get; set; }

        public DateTime LastUpdatedDateTime { get; set; }

        public int CheckTypeId { get; set; }

        public int TenderId { get; set; }
    }

    public class ProfileFileDtoComparer : IEqualityComparer<ProfileFileDto>
    {
        /// <summary>
        /// When both files are CUSTOM, only Id and Name are compared. In every other case
        /// CheckTypeId and TenderId must match as well. A null argument throws when its Type is
        /// read.
        /// </summary>
        public bool Equals(ProfileFileDto x, ProfileFileDto y)
        {
            if (x.Type is ProfileFileType.CUSTOM && y.Type is ProfileFileType.CUSTOM)
            {
                return x.Id == y.Id && x.Name == y.Name;
            }
            return x.Id == y.Id && x.Name == y.Name && x.CheckTypeId == y.CheckTypeId && x.TenderId == y.TenderId;
        }

        /// <summary>
        /// Hashes only Id and Name, which both Equals branches compare, so equal files always get
        /// equal hashes. A null Name throws here.
        /// </summary>
        public int GetHashCode(ProfileFileDto file)
        {
            return file.Id.GetHashCode() ^ file.Name.GetHashCode();
        }
    }
}
