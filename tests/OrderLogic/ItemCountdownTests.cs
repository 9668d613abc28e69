/*
 * Drives item countdown end to end against a local EnterpriseServer: a store with the countdown
 * and 86 options, a configuration client that seeds one tracked group with two items, and an
 * ItemCountdownLogic whose provider reads the same server through the store's attributes. Sending
 * the order lowers each item's quantity and 86es the one that reaches its cut-off; tendering then
 * lowers the after-tender quantity by the same amounts. The attributes must point at the server
 * before the provider and logic are used.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DalveRio.Pos.Terminal.OrderLogic;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd;
using DalveRio.Stubs.EnterpriseServer;
using DalveRio.Tests.CookFiles;
using DalveRio.Tests.Utilities;
using Xunit;

namespace DalveRio.Tests.OrderLogic
{
    public class ItemCountdownTests
    {
        [Fact]
        public async Task SentAndTenderedItemsAreCountedDownAndSoldOutItemsAre86ed()
        {
            var store = new OrderLogicStore(290 /* item countdown */, 293 /* 86 at cut-off */, 298 /* galley item modifiers */);
            // Port 0 lets the system pick a free port; the listener is stopped right away so the
            // server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var server = new EnterpriseServer(port, UtilitiesEnvironment.NewFolder(), "store", "secret"))
            {
                server.Start();
                // The API server is an address and port with no scheme.
                store.Attributes.ApiServer = "127.0.0.1:" + port;
                store.Attributes.UseSsl = false;
                store.Attributes.StoreCredentialUsername = "store";
                store.Attributes.StoreCredenitalPassword = "secret";
                // Group 5 of galley 1 counts burgers (10 on hand, 86 at 9) and colas (10 on hand).
                var client = new ItemCountdownConfigurationClient(store.Attributes.ApiServer, false, "store", "secret");
                await client.UpsertGroupAsync(new IcdGroupListItemDto { Id = 5, Name = "Barra", IsTracking = true, GalleyId = 1 }, false);
                // Burger 101 has a cut-off of 9, so selling two of its 10 leaves 8 and crosses it;
                // cola 102 has cut-off 0 and stays on sale.
                await client.AddItemsAsync(1, 5, new List<IcdItemDto>
                {
                    new IcdItemDto { Id = 101, Qoh = 10, InitQty = 10, Cutoff = 9, Qat = 10 },
                    new IcdItemDto { Id = 102, Qoh = 10, InitQty = 10, Cutoff = 0, Qat = 10 }
                }, false);

                var provider = new ItemCountdownProvider(store.Attributes);
                var logic = new ItemCountdownLogic { TerminalAttributes = store.Attributes, ConfigurationProvider = store.Provider, ItemCountdownProvider = provider };
                var (builder, order) = OrderTotalsTests.NewCheck(store);
                builder.AddItem(101, 2);
                builder.AddItem(102, 1);

                // Quantities drop by the sold counts, 10 - 2 = 8 and 10 - 1 = 9, while the
                // after-tender counts stay at 10 until the tender step.
                await logic.ProcessQuantityOnHandAdjustments(order, 5);
                var group = await provider.GetIcdGroupByIdAsync(1, 5, false);
                // Sending takes the items off the quantity on hand; the burger reaches its cut-off and is 86ed.
                Assert.Equal(new[] { "101:8:10", "102:9:10" }, group.Items.Select(i => $"{i.Id}:{i.Quantity}:{i.QuantityAfterTender}"));
                Assert.Equal(new[] { 101 }, provider.ItemIds86ed(store.Attributes, SampleCookFiles.ProfitCenterId));
                await logic.ProcessQuantityAfterTenderAdjustments(order, 5);
                group = await provider.GetIcdGroupByIdAsync(1, 5, false);
                // Tendering counts them down after tender.
                Assert.Equal(new[] { "101:8:8", "102:9:9" }, group.Items.Select(i => $"{i.Id}:{i.Quantity}:{i.QuantityAfterTender}"));
            }
        }
    }
}
