using System.Collections.Generic;
using DalveRio.Pos.Terminal.Configuration;
using System.Linq;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// Transfer shape for one item. Implementing IDomainObjectConverter lets generic callers
    /// convert it with no arguments, which uses the default divisor.
    /// </summary>
    public class ItemDto: IDomainObjectConverter<Item>
    {
        public ItemDto()
        {
            Skus = new List<string>();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string ReceiptLabel { get; set; }
        public decimal Price { get; set; }
        public decimal Cost { get; set; }
        public int RevenueCategoryId { get; set; }
        public int ProductClassId { get; set; }
        public int ItemGroupId { get; set; }
        public int TaxGroupId { get; set; }
        public int SecurityId { get; set; }
        public int CoverCount { get; set; }
        public decimal TareWeight { get; set; }
        public bool IsTaxIncluded { get; set; }
        public bool IsSoldByWeight { get; set; }
        public bool IsDiscountable { get; set; }
        public bool IsVoidable { get; set; }
        public bool IsOpenNamePrompt { get; set; }
        public bool IsAlcoholRestricted { get; set; }
        public bool IsTobaccoRestricted { get; set; }
        public bool IsChallenge25 { get; set; }
        public bool IsActive { get; set; }
        public bool AllowPriceOverride { get; set; }
        public bool IsPrintOnCheck { get; set; }
        public string Abbreviation1 { get; set; }
        public string Abbreviation2 { get; set; }
        public string KitchenPrintLabel { get; set; }
        public string ReceiptText { get; set; }
        public string KitchenVideoLabel { get; set; }
        public int KitchenVideoId { get; set; }
        public int KitchenCategoryId { get; set; }
        public int KitchenCookTimeSeconds { get; set; }

        public IEnumerable<PriceDto> Prices { get; set; }

        public IEnumerable<ChoiceGroupSequence> ChoiceGroups { get; set; }

        public IEnumerable<ItemKitchenPrinterDto> KitchenPrinters { get; set; }
        public IEnumerable<string> Skus { get; set; }

        /// <summary>
        /// Builds the domain item; throws if ChoiceGroups, KitchenPrinters or Prices is null. Cost and
        /// prices go back to minor units with currencyDivisor (the terminal's default is 100), so
        /// 12.50 becomes 1250.
        /// </summary>
        public Item ToDomain(int currencyDivisor = 100)
        {
            // Each child row (choice group, printer, price, SKU) gets ItemId from this DTO's Id,
            // not from the child, so every row points at the item being built. The child
            // collections are lazy Select queries. Each time they are enumerated, new objects are
            // built from whatever the DTO's lists hold at that moment.
            return new Item()
            {
                Id = Id,
                Abbreviation1 = Abbreviation1,
                Abbreviation2 = Abbreviation2,
                AllowPriverOverride = AllowPriceOverride,
                ChoiceGroups = ChoiceGroups.Select(c => new ItemChoiceGroup()
                {
                    ItemId = Id,
                    ChoiceGroupId = c.ChoiceGroupId,
                    Sequence = c.Sequence,
                    LinkedChoiceGroupId = c.LinkedChoiceGroupId,
                }),
                Cost = (int)(Cost * currencyDivisor),
                CoverCount = CoverCount,
                IsAlcoholRestricted = IsAlcoholRestricted,
                IsDiscountabled = IsDiscountable,
                IsItemNotActive = !IsActive,
                IsOpenNamePrompt = IsOpenNamePrompt,
                IsPrintOnCheck = IsPrintOnCheck,
                IsTaxIncluded = IsTaxIncluded,
                IsTobaccoRestricted = IsTobaccoRestricted,
                IsChallenge25 = IsChallenge25,
                IsVoidable = IsVoidable,
                IsWeighted = IsSoldByWeight,
                ItemGroupId = ItemGroupId,
                ItemName = Name,
                KitchenPrinterLabel = KitchenPrintLabel,
                KitchenPrinters = KitchenPrinters.Select(p => new ItemKitchenPrinter()
                {
                    ItemId = Id,
                    PrinterId = p.PrinterId,
                    IsPrimary = p.IsPrimary
                }),
                Prices = Prices.Select(p => new ItemPrice()
                {
                    ItemId = Id,
                    Price = (int)(p.Price * currencyDivisor),
                    PriceLevelId = p.PriceLevelId,
                    ScheduleId = p.ScheduleId
                }),
                ProductClassId = ProductClassId,
                ReceiptLabel = ReceiptLabel,
                RevenueCategoryId = RevenueCategoryId,
                SecurityId = SecurityId,
                Skus = Skus.Select(s => new ItemSku()
                {
                    ItemId = Id,
                    Sku = s
                }),
                TareWeight = TareWeight,
                TaxGroupId = TaxGroupId,
                VideoCooktime = (short)KitchenCookTimeSeconds,
                VideoCategory = KitchenCategoryId,
                VideoDepartment = KitchenVideoId,
                VideoLabel = KitchenVideoLabel,
            };
        }

        Item IDomainObjectConverter<Item>.ToDomain() => ToDomain();

        /// <summary>
        /// Turns minor-unit amounts into decimals by dividing by currencyDivisor; with a divisor of
        /// 100, a stored 1250 becomes 12.50. A divisor of 0 throws DivideByZeroException.
        /// </summary>
        public static ItemDto FromDomain(Item item, int currencyDivisor)
        {
            // Apart from Price, which is derived from the first price entry, each amount is
            // divided by currencyDivisor as a decimal, so no integer division occurs. A stored
            // 1250 gives 12.5, not 12.
            return new ItemDto()
                       {
                           Abbreviation1= item.Abbreviation1,
                           Abbreviation2 = item.Abbreviation2,
                           AllowPriceOverride = item.AllowPriverOverride,
                           ChoiceGroups = item.ChoiceGroups.Select(c => new ChoiceGroupSequence()
                                                                            {
                                                                                ChoiceGroupId = c.ChoiceGroupId,
                                                                                Sequence = c.Sequence,
                                                                                LinkedChoiceGroupId = c.LinkedChoiceGroupId,
                                                                            }).ToList(),
                           Id = item.Id,
                           IsActive = !item.IsItemNotActive,
                           IsDiscountable = item.IsDiscountabled,
                           IsSoldByWeight = item.IsWeighted,
                           IsTaxIncluded = item.IsTaxIncluded,
                           KitchenCategoryId = item.VideoCategory,

                           KitchenCookTimeSeconds = item.VideoCooktime,
                           KitchenPrintLabel = item.KitchenPrinterLabel,
                           KitchenVideoId = item.VideoDepartment,
                           KitchenVideoLabel = item.VideoLabel,
                           KitchenPrinters = item.KitchenPrinters.Select(p=> new ItemKitchenPrinterDto
                                                                                 {
                                                                                     IsPrimary = p.IsPrimary,
                                                                                     PrinterId = p.PrinterId
                                                                                 }),
                           Name = item.ItemName,
                           ProductClassId = item.ProductClassId,
                           ReceiptText = item.ReceiptLabel,
                           RevenueCategoryId = item.RevenueCategoryId,
                           TaxGroupId = item.TaxGroupId,
                           CoverCount = item.CoverCount,
                           IsAlcoholRestricted = item.IsAlcoholRestricted,
                           IsOpenNamePrompt = item.IsOpenNamePrompt,
                           IsPrintOnCheck = item.IsPrintOnCheck,
                           IsTobaccoRestricted = item.IsTobaccoRestricted,
                           IsChallenge25 = item.IsChallenge25,
                           IsVoidable = item.IsVoidable,
                           ItemGroupId = item.ItemGroupId,
                           ReceiptLabel = item.ReceiptLabel,
                           SecurityId = item.SecurityId,
                           TareWeight = item.TareWeight,
                           Skus = item.Skus.Select(s => s.Sku).ToList(),
                           Prices = item.Prices.Select(p => new PriceDto()
                                                                {
                                                                    PriceLevelId = p.PriceLevelId,
                                                                    Price = (decimal)p.Price / (decimal)currencyDivisor,
                                                                    ScheduleId = p.ScheduleId,
                                                                }).ToList(),
                           Cost = (decimal)item.Cost / (decimal)currencyDivisor,
                           Price = item.Prices.Any()
                                       ? (decimal)item.Prices.First().Price / (decimal)currencyDivisor
                                       : 0

                       };
        }
    }


    /// <summary>
    /// Kitchen printer link for an item or modifier; IsPrimary marks the main printer.
    /// </summary>
    public class ItemKitchenPrinterDto
    {
        public int PrinterId { get; set; }
        public bool IsPrimary { get; set; }
    }

    /// <summary>
    /// Adds no members to SimpleListItemDto. It gives kitchen printer lists their own type name.
    /// </summary>
    public class KitchenPrinterLogicalDto : SimpleListItemDto
    {

    }

    /// <summary>
    /// Groups the tax entries that apply to a single item, identified by ItemId.
    /// </summary>
    public class ItemTaxesDto
    {
        public int ItemId { get; set; }
        /// <summary>
        /// The setter is public, so a caller can replace the list that the constructor creates,
        /// including with null.
        /// </summary>
        public List<TaxDto> Taxes { get; set; }

        /// <summary>
        /// Taxes starts empty so callers can add to it directly.
        /// </summary>
        public ItemTaxesDto()
        {
            Taxes= new List<TaxDto>();
        }
    }
}
