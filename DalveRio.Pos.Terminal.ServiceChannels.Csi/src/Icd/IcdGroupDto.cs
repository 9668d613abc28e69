/*
 * Converts a galley group and its items between the domain IcdGroup and this transfer shape. The
 * class derives from the domain IcdGroupListItem, so it can stand in wherever that list item is
 * expected.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public class IcdGroupDto : IcdGroupListItem
    {
        /// <summary>
        /// [Required] fails only on a null list. An empty list passes.
        /// </summary>
        [Required]
        public List<IcdItemDto> Items { get; set; }

        /// <summary>
        /// Copies Id, Name, IsTracking and GalleyId, and converts each item through
        /// IcdItemDto.FromDomain. IsGalleyMode, which the base type carries, is not copied here.
        /// </summary>
        public static IcdGroupDto FromDomain(IcdGroup g)
        {
            var item = new IcdGroupDto
                           {
                               Id         = g.Id,
                               Name       = g.Name,
                               IsTracking = g.IsTracking,
                               GalleyId   = g.GalleyId,
                               Items      = g.Items.Select(IcdItemDto.FromDomain).ToList()
                           };

            return item;
        }

        public static IcdGroup ToDomain(IcdGroupDto g)
        {
            var group = new IcdGroup
                            {
                                Id         = g.Id,
                                IsTracking = g.IsTracking,
                                Name       = g.Name,
                                GalleyId   = g.GalleyId,
                                Items      = g.Items.Select(IcdItemDto.ToDomain).ToList()
                            };

            return group;
        }
    }
}
