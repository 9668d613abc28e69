/*
 * Converts a Configuration Modifier into a ModifierDto, renaming fields along the way. Numeric
 * prices become decimals by division by a currency divisor that the caller supplies. Each source
 * price becomes a ModifierPriceDto for its price level, and each kitchen printer link becomes an
 * ItemKitchenPrinterDto; ToList builds both as lists at once. ModifierSequence pairs a modifier id
 * with a sequence number.
 */
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class ModifierDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public string Abbreviation1 { get; set; }
        public string Abbreviation2 { get; set; }
        public string KitchenPrintLabel { get; set; }
        public string KitchenVideoLabel { get; set; }
        /// <summary>
        /// KitchenVideoId is filled from the source's VideoDepartment and KitchenCategoryId from
        /// its VideoCategory, not from fields with matching names.
        /// </summary>
        public int KitchenVideoId { get; set; }
        public int KitchenCategoryId { get; set; }
        public int ChoiceGroupId { get; set; }
        public int ItemId { get; set; }
        public bool DoPrintOnReceipt { get; set; }
        public bool DoPrintWithItemOnKitchenPrinter { get; set; }

        public List<ModifierPriceDto> Prices { get; set; }

        public List<ItemKitchenPrinterDto> KitchenPrinters { get; set; }

        /// <summary>
        /// Preconditions: modifier, modifier.Prices and modifier.KitchenPrinters must be non-null.
        /// Prices must hold at least one entry, because First throws InvalidOperationException on
        /// an empty sequence. currencyDivisor must be non-zero, or the decimal division throws
        /// DivideByZeroException. For example, a stored price of 250 with a divisor of 100 gives
        /// 2.50.
        /// </summary>
        public static ModifierDto FromDomain(Modifier modifier, int currencyDivisor)
        {
            // The top-level Price takes the first entry of modifier.Prices in enumeration order,
            // whatever its price level. It therefore repeats one element of the Prices list and
            // does not pick a specific level.
            return new ModifierDto()
                       {
                           Id = modifier.Id,
                           Abbreviation1 = modifier.Abbreviation1,
                           Abbreviation2 = modifier.Abbreviation2,
                           ChoiceGroupId = modifier.LinkedChoiceGroupId,
                           DoPrintOnReceipt = modifier.IsPrintToCheck,
                           DoPrintWithItemOnKitchenPrinter = modifier.KpPrintWithItem,
                           KitchenPrintLabel = modifier.KitchentPrinterText,
                           KitchenVideoLabel = modifier.KitchenVideoText,
                           KitchenCategoryId = modifier.VideoCategory,
                           KitchenVideoId = modifier.VideoDepartment,
                           ItemId = modifier.MenuItemId,
                           Name = modifier.Name,
                           Price = (decimal)modifier.Prices.First().Price / (decimal)currencyDivisor,
                           KitchenPrinters = modifier.KitchenPrinters.Select(p => new ItemKitchenPrinterDto()
                                                                                      {
                                                                                          IsPrimary = p.IsPrimary,
                                                                                          PrinterId = p.PrinterId
                                                                                      }).ToList(),
                           Prices = modifier.Prices.Select(p => new ModifierPriceDto()
                                                                    {
                                                                        PriceLevelId = p.PriceLevelId,
                                                                        Price = (decimal)p.Price / (decimal)currencyDivisor
                                                                    }).ToList(),
                       };
        }
    }

    /// <summary>
    /// Nothing here maps this class; it only pairs a modifier id with an integer sequence.
    /// </summary>
    public class ModifierSequence
    {
        public int ModifierId { get; set; }
        public int Sequence { get; set; }
    }
}
