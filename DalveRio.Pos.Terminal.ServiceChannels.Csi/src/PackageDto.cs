/*
 * Describes a package by its product mix item, its two button texts and its component items.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi
{
    public class PackageDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int ProductMixItemId { get; set; }

        public string ButtonText1 { get; set; }

        public string ButtonText2 { get; set; }

        /// <summary>
        /// Not initialized, so it is null until assigned.
        /// </summary>
        public ICollection<PackageItemDto> Items { get; set; }
    }
}
