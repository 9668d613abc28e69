using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd;
using Xunit;
using DomainProfitCenter = DalveRio.Pos.Terminal.Configuration.TerminalProfitCenter;

namespace DalveRio.Tests.ServiceChannels
{
    public class DtoConversionTests
    {
        [Fact]
        public void Dtos_convert_to_domain_and_back()
        {
            var item = new Item
            {
                Id = 5, ItemName = "Soup", ChoiceGroups = new ItemChoiceGroup[0], Skus = new[] { new ItemSku { Sku = "S1" } },
                KitchenPrinters = new[] { new ItemKitchenPrinter { PrinterId = 2 } }, Prices = new[] { new ItemPrice { Price = 1250 } }, Cost = 475
            };
            // With a divisor of 100, the stored 1250 becomes a DTO price of 12.50; the round trip
            // still yields 1250 and the cost 475.
            var itemDto = ItemDto.FromDomain(item, 100);
            var back = itemDto.ToDomain();
            Assert.Equal((12.50m, "Soup", 2, "S1"), (itemDto.Price, back.ItemName, back.KitchenPrinters.Single().PrinterId, back.Skus.Single().Sku));
            Assert.Equal((475, 1250), (back.Cost, back.Prices.Single().Price));

            var modifier = new Modifier { Id = 3, Prices = new[] { new ModifierPrice { Price = 50 } }, KitchenPrinters = new ModifierKitchenPrinter[0] };
            // 50 / 100 gives 0.50 for the modifier.
            Assert.Equal(0.50m, ModifierDto.FromDomain(modifier, 100).Price);
            var employee = new Employee { Id = 1, POSName = "Ann", JobCodes = new[] { new EmployeeAssignedJobCode { JobCodeId = 4, IsPrimary = true } } };
            // Single with IsPrimary fails unless exactly one job code is marked primary.
            Assert.Equal(4, EmployeeDto.FromDomain(employee).JobCodes.Single(j => j.IsPrimary).JobCodeId);
            var terminal = new PosTerminal { Id = 2, ProfitCenterId = 9, ProfitCenters = new[] { new DomainProfitCenter { ProfitCenterId = 9, IsPrimary = true } } };
            Assert.Equal(9, TerminalDto.FromDomain(terminal).ProfitCenters.Single().ProfitCenterId);

            var group = new IcdGroup { Id = 4, GalleyId = 1, Items = new List<IcdItem> { new IcdItem { Id = 7, Quantity = 10, ThresholdCutoff = 1 } } };
            // The group and its items go both ways; galley, quantity and cut-off threshold must
            // come back unchanged.
            var groupBack = IcdGroupDto.ToDomain(IcdGroupDto.FromDomain(group));
            Assert.Equal((1, 10, 1), (groupBack.GalleyId, groupBack.Items.Single().Quantity, groupBack.Items.Single().ThresholdCutoff));
            Assert.Equal("Pastry", IcdGalleyListItemDto.ToDomain(IcdGalleyListItemDto.FromDomain(new IcdGalleyListItem { Name = "Pastry" })).Name);
        }
    }
}
