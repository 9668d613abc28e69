/*
 * Adds conversions in both directions between the galley list item transfer object and the domain
 * IcdGalleyListItem.
 */
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public partial class IcdGalleyListItemDto
    {
        public static IcdGalleyListItemDto FromDomain(IcdGalleyListItem g)
        {
            return new IcdGalleyListItemDto
                            {
                                Id                    = g.Id,
                                Name                  = g.Name,
                                DisplayFrequency      = g.DisplayFrequency,
                                KitchenPrinterGroupId = g.KitchenPrinterGroupId
                            };
        }

        /// <summary>
        /// Builds a new domain object. A null argument throws.
        /// </summary>
        public static IcdGalleyListItem ToDomain(IcdGalleyListItemDto g)
        {
            return new IcdGalleyListItem
                        {
                            Id                    = g.Id,
                            Name                  = g.Name,
                            DisplayFrequency      = g.DisplayFrequency,
                            KitchenPrinterGroupId = g.KitchenPrinterGroupId
                        };
        }
    }
}
