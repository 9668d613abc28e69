/*
 * Shapes a galley, together with its groups and their items, for transfer. FromDomain walks down
 * the tree, and each group is converted by IcdGroupDto.FromDomain, which in turn converts its
 * items.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public class IcdGalleyDto
    {
        /// <summary>
        /// Validation rejects 0 and negative ids. KitchenPrinterGroupId below accepts 0.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public string Name { get; set; }

        public byte DisplayFrequency { get; set; }
        
        [Range(0, int.MaxValue)]
        public int KitchenPrinterGroupId { get; set; }

        public List<IcdGroupDto> Groups { get; set; }

        /// <summary>
        /// Groups is built as a new list at call time, so later changes to the domain collection
        /// are not reflected. A null g.Groups makes Select throw.
        /// </summary>
        public static IcdGalleyDto FromDomain(IcdGalley g)
        {
            var galley = new IcdGalleyDto
                            {
                                Id                    = g.Id,
                                Name                  = g.Name,
                                DisplayFrequency      = g.DisplayFrequency,
                                KitchenPrinterGroupId = g.KitchenPrinterGroupId,
                                Groups                = g.Groups.Select(IcdGroupDto.FromDomain).ToList()
                            };

            return galley;
        }
    }
}
