/*
 * Adds static conversions in both directions between the group list item transfer object and the
 * domain IcdGroupListItem.
 */
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public partial class IcdGroupListItemDto
    {
        /// <summary>
        /// Unlike the constructor that takes an IcdGroupListItem, this copies IsGalleyMode along
        /// with the other four fields.
        /// </summary>
        public static IcdGroupListItemDto FromDomain(IcdGroupListItem g)
        {
            return new IcdGroupListItemDto
                            {
                                Id         = g.Id,
                                Name       = g.Name,
                                IsTracking = g.IsTracking,
                                GalleyId   = g.GalleyId,
                                IsGalleyMode = g.IsGalleyMode
                            };
        }

        /// <summary>
        /// Copies the same five fields back, so Id, Name, IsTracking, GalleyId and IsGalleyMode
        /// survive a round trip.
        /// </summary>
        public static IcdGroupListItem ToDomain(IcdGroupListItemDto g)
        {
            return new IcdGroupListItem
                        {
                            Id         = g.Id,
                            Name       = g.Name,
                            IsTracking = g.IsTracking,
                            GalleyId   = g.GalleyId,
                            IsGalleyMode = g.IsGalleyMode
                        };
        }
    }
}
