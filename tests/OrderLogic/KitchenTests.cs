/*
 * Builds a kitchen job for a check holding a burger, with a modifier and a note, and a cola, then
 * checks both outputs. The printer schedule lists each item followed by its modifier and note as
 * flat entries. The video schedule keeps those as Details of their item. Each output uses its own
 * item text.
 */
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.OrderLogic.Kitchen;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Terminal.Transactions.Kitchen;
using Xunit;

namespace DalveRio.Tests.OrderLogic
{
    public class KitchenTests
    {
        [Fact]
        public void KitchenJobCarriesItemsModifiersAndNotesToPrinterAndVideo()
        {
            // The two option ids turn on kitchen printing and kitchen video; the MOD1 modifier 301
            // is added with KpPrintWithItem set.
            var store = new OrderLogicStore(152 /* kitchen printers */, 147 /* kitchen video */)
                .Write("MOD1.B.CFG", new MOD1_B_Config_Type(), new Modifier { Id = 301, BasePrice = 50, KpPrintWithItem = true });
            var (builder, order) = OrderTotalsTests.NewCheck(store);
            var burger = builder.AddItem(101, 2, new List<OrderItemModifier> { new OrderItemModifier { Id = 301 } },
                new List<OrderSpecialInstruction> { new OrderSpecialInstruction { Id = 701 } });
            var cola = builder.AddItem(102, 1);
            // The note is voided after it has been added to the burger, and the IsVoided flags
            // below reflect that.
            burger.SpecialInstructions[0].VoidId = 1;

            // Only the items passed in are sent. The printer entries come out as item, its
            // modifier, its note, then the next item; the modifier and note have quantity 1 while
            // the burger has 2.
            var job = new KitchenScheduledJobBuilder(store.Provider).Build(store.Attributes, order, new List<OrderItem> { burger, cola });
            // The voided note is voided on both outputs; its item is not.
            Assert.Equal(new[] { "Item:101:KP 101:2:False", "Modifier:301:QUESO:1:False", "SpecialInstruction:701:Sin sal:1:True", "Item:102:KP 102:1:False" },
                job.PrintSchedule.Data.PrintItems.Select(p => $"{p.Type}:{p.Id}:{p.Text}:{p.Quantity}:{p.IsVoided}"));
            var video = job.VideoSchedule.Data.Items;
            Assert.Equal(("KV 101", 2, false), (video[0].Text, video[0].Quantity, video[0].IsVoided));
            // The modifier text is Queso here but QUESO on the printer, and the item shows KV 101
            // instead of KP 101.
            Assert.Equal(new[] { "301:Queso:False", "701:Sin sal:True" }, video[0].Details.Select(d => $"{d.Id}:{d.Text}:{d.IsVoided}"));
            Assert.Equal(102, video[1].Id);

            // With neither option there is no job.
            Assert.Null(new KitchenScheduledJobBuilder(new OrderLogicStore().Provider).Build(store.Attributes, order, new List<OrderItem> { burger }));
        }
    }
}
