/*
 * Describes one entry of a package: its type, its order in the package, its price and its
 * quantity.
 */
using System;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi
{
    public class PackageItemDto
    {
        public int Id { get; set; }

        public PackageItemType Type { get; set; }

        public int Sequence { get; set; }

        public Decimal Price { get; set; }

        public int Quantity { get; set; }
    }
}
