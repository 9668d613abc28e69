/*
 * Each test puts JSON bodies under named paths and builds one client on the same host with the
 * same credentials. It then checks what the client's calls return or leave behind. The tests cover
 * profile files and device registration, terminal configuration lists, back-office contexts, SMU
 * status with item 86 changes, item countdown galleys, and a cached adapter configuration. Bodies
 * put after a client is made change what that client reads next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using DalveRio.DomainObjects.SMU;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd;
using Xunit;

namespace DalveRio.Tests.ServiceChannels
{
    public class ConfigurationClientTests : IDisposable
    {
        readonly StandIn _s = new StandIn();

        public void Dispose() => _s.Dispose();

        [Fact]
        public void Device_registration_and_profiles()
        {
            _s.Put("Version", "5.2");
            _s.Put("AvailableClientVersions.json", "['5.1','5.2']");
            _s.Put("UserContexts.json", "[{'CustomerId':1,'StoreId':3}]");
            _s.Put("Profiles.json", "[{'Id':7,'Name':'Bar'}]");
            _s.Put("Profiles/7/Files/ProfileIni", "[Profile]");
            _s.Put("Profiles/7/Files.json", "[{'Id':9,'Name':'profile.ini','Type':500}]");
            _s.Put("Files/9", "abc");
            var client = new ProfileConfigurationClient(_s.Host, false, StandIn.User, StandIn.Password);

            Assert.Equal("5.2", client.GetApiVersion());
            Assert.Equal(new[] { "5.1", "5.2" }, client.GetAvailableClientVersion());
            // The single-quoted body comes back in Content re-serialized with double quotes.
            Assert.Contains("\"StoreId\":3", client.GetUserContexts().Content);
            Assert.Equal("Bar", client.GetAllProfiles().Single().Name);
            Assert.Equal("[Profile]", Encoding.ASCII.GetString(client.GetProfileFile(7, ProfileFileType.ProfileIni)));
            // Type 500 maps to ProfileFileType.ProfileIni. The file is listed for a date in the
            // past, and nothing is listed for a minute ahead.
            Assert.Equal(ProfileFileType.ProfileIni, client.GetFiles(7, new DateTime(1987, 5, 1)).Single().Type);
            Assert.Empty(client.GetFiles(7, DateTimeOffset.UtcNow.AddMinutes(1)));
            Assert.Equal("abc", Encoding.ASCII.GetString(client.GetFile(9)));

            // RegisterDevice issues the id that every later device call uses.
            var id = client.RegisterDevice(new RegisterDeviceRequestDto { IpAddress = "10.0.0.5", ProfileId = 7 }).DeviceId;
            Assert.Equal("10.0.0.5", client.GetDeviceState(id).IpAddress);
            Assert.True(client.UploadDiagnosticLog(new DiagnocticDataDto { DeviceID = id, LogData = new byte[] { 1 } }, SoftwareManagementUploadType.ClientDiagnostics));
            client.UploadDiagnosticZip(id, new DiagnosticZipDataDto { ZipFile = new byte[] { 2 } }, SoftwareManagementUploadType.ClientDiagnostics);
            // The zip upload is stored under the device's DiagnosticsZip folder in a file named
            // after the upload type.
            Assert.True(File.Exists(Path.Combine(_s.Data, "Devices", id.ToString(), "DiagnosticsZip", "ClientDiagnostics.json")));

            // Commands are put for the device after registration, and the next calls read them.
            _s.Put($"Devices/{id}/Commands.json", "{'Commands':[{'CommandType':'Update','CommandArg':'5.3'}]}");
            // The request's constructor reads NIC statistics that Mono does not implement, so it is filled here.
            var status = (UpdateDeviceSoftwareStatusRequest)FormatterServices.GetUninitializedObject(typeof(UpdateDeviceSoftwareStatusRequest));
            (status.DeviceId, status.CurrentVersion) = (id, "5.2");
            // The status update answers with the pending Update command and stores 5.2 as the
            // device's current version.
            Assert.Equal("5.3", client.UpdateDeviceStateV2(status).Commands.Single().CommandArg);
            Assert.Equal("5.2", client.GetDeviceState(id).CurrentVersion);
            Assert.Equal(ClientCommandType.Update, client.GetDeviceCommands(id).Commands.Single().CommandType);
            Assert.NotNull(client.UpdateDeviceCommandStatus(id, new UpdateDeviceCommandStatusRequest { Command = ClientCommandTypeDto.Update, IsComplete = true }));

            client.DeleteRegistration(id);
            // After deletion the device has no state at all.
            Assert.Null(client.GetDeviceState(id));
        }

        [Fact]
        public void Terminal_configuration_lists_and_pages()
        {
            _s.Put("ConfigurationHistory.json", "[{'ObjectType':'JobCode','ObjectId':4},{'ObjectType':'Employee','ObjectId':5}]");
            _s.Put("Terminals.json", "[{'Id':1,'Name':'T1'},{'Id':2,'Name':'T2'}]");
            _s.Put("Terminals/Unregistered.json", "[{'Id':3}]");
            _s.Put("ProfitCenters.json", "[{'Id':1}]");
            _s.Put("KitchenLogicals.json", "[{'Id':1},{'Id':2}]");
            _s.Put("JobCodes.json", "[{'Id':4}]");
            _s.Put("Items.json", "[{'Id':1},{'Id':2},{'Id':3},{'Id':4},{'Id':5}]");
            _s.Put("Modifiers.json", "[{'Id':1},{'Id':2}]");
            _s.Put("Employees.json", "[{'Id':1},{'Id':2},{'Id':3}]");
            var client = new TerminalConfigurationClient(_s.Host, false, StandIn.User, StandIn.Password);
            var since = new DateTime(2001, 1, 1);

            // Of the two history rows, only the JobCode one passes the type filter.
            Assert.Equal(4, client.GetConfigurationHistory(since, ConfigObjectType.JobCode).Single().ObjectId);
            // Terminal id 2 picks T2 out of the two terminals.
            Assert.Equal("T2", client.GetTerminals(since, 2).Single().Name);
            Assert.Equal(3, client.GetUnregisteredTerminals().Single().Id);
            Assert.Single(client.GetProfitCenters(since));
            // A since date a minute ahead leaves nothing.
            Assert.Empty(client.GetProfitCenters(DateTime.Now.AddMinutes(1)));
            Assert.Equal(2, client.GetKitchenLogicals(since).Count);
            Assert.Single(client.GetJobCodes(null));
            // The second argument, 2, does not cap the lists: all five items, both modifiers and
            // all three employees come back.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, client.GetItems(since, 2).Select(i => i.Id));
            Assert.Equal(2, client.GetModifiers(since, 2).Count);
            Assert.Equal(3, client.GetEmployees(since, 2, true).Count);
        }

        [Fact]
        public void Back_office_contexts_and_sso()
        {
            _s.Put("UserContexts.json", "[{'CustomerId':1,'EnterpriseId':2,'StoreId':3,'StoreName':'Main'}]");
            _s.Put("ContextDetail/1/2/3.json", "{'StoreId':3,'StoreAuthCode':'A1'}");
            _s.Put("Sso", "true");
            var client = new BackOfficeDataClient(_s.Host, false, StandIn.User, StandIn.Password);

            var context = client.GetAvailableContexts().Single();
            // The detail is looked up by customer, enterprise and store, matching the path
            // ContextDetail/1/2/3.
            Assert.Equal("A1", client.GetContextDetail(context.CustomerId, context.EnterpriseId, context.StoreId).StoreAuthCode);
            Assert.True(client.GetSsoStatus());
        }

        [Fact]
        public void Smu_status_carries_the_item_86_changes()
        {
            _s.Put("Terminals.json", "[{'Id':1,'Name':'T1'},{'Id':2,'Name':'T2'}]");
            var proxy = new SmuClientProxy(_s.Host, false, StandIn.User, StandIn.Password);
            Smu86ItemStateChange Change(int item, bool on) => new Smu86ItemStateChange { ItemId = item, ProfitCenterId = 1, Is86ing = on };

            // GetStoreTerminal picks terminal 2 out of the terminal list.
            Assert.Equal("T2", proxy.GetStoreTerminal(2).Name);
            proxy.UploadItem86Changes(new Smu86ItemChangesRequest { TerminalId = 2, Data = new List<Smu86ItemStateChange> { Change(5, true), Change(6, true) } });
            // Item 6 is turned off after being turned on, so the status response lists only item
            // 5.
            proxy.UploadItem86Changes(new Smu86ItemChangesRequest { TerminalId = 2, Data = new List<Smu86ItemStateChange> { Change(6, false) } });
            var response = proxy.SubmitStatus(new SubmitSmuStatusRequest { RegisteredDeviceId = Guid.NewGuid(), IpAddress = "10.0.0.5" });

            Assert.Equal(5, response.Item86List.Single().ItemId);
        }

        [Fact]
        public void Item_countdown_galleys_groups_items_and_quantities()
        {
            var client = new ItemCountdownConfigurationClient(_s.Host, false, StandIn.User, StandIn.Password);

            // Wait and Result make each async call finish before the next, because later calls
            // read what earlier ones wrote.
            client.UpsertGalleyAsync(new UpdateIcdGalleyDto { Id = 1, Name = "Pastry" }).Wait();
            Assert.Equal("Pastry", client.GetGalleyListAsync().Result.Single().Name);
            client.UpsertGroupAsync(new IcdGroupListItemDto { Id = 4, Name = "Cakes", GalleyId = 1, IsTracking = true }, false).Wait();
            Assert.Equal("Cakes", client.GetGroupListAsync(1, false).Result.Single().Name);
            Assert.Empty(client.GetGroupAsync(1, 4, false).Result.Items);
            // Asserted to be null, not an empty result.
            Assert.Null(client.GetGalleyDisplayItemsAsync(1, 2).Result);
            _s.Put("ItemCountdown/Groups/6.json", "{'Id':6,'Name':'Pies','GalleyId':2,'ProfitCenterId':3,'Items':[]}");
            _s.Put("Terminals.json", "[{'Id':2,'ProfitCenterId':3}]");
            // Group 6 sits in profit center 3, so a list holding 3 and 7 finds it.
            Assert.Equal("Pies", client.GetGroupListAsync(new List<int> { 3, 7 }, false).Result.Single().Name);
            // Group 6 belongs to galley 2.
            Assert.Equal("Pies", client.GetGalleyGroupListAsync(2).Result.Single().Name);
            client.AddItemsAsync(1, 4, new List<IcdItemDto> { new IcdItemDto { Id = 7, Qoh = 10, InitQty = 10 }, new IcdItemDto { Id = 8, Qoh = 2 } }, false).Wait();

            // The adjustment of -3 takes item 7 from 10 to 7.
            var adjusted = client.AdjustQuantities(1, 4, new List<QuantityAdjustmentDto> { new QuantityAdjustmentDto(7, 0, -3) }).Result;
            Assert.Equal(7, adjusted.Items.First(i => i.Id == 7).Qoh);
            client.UpdateItemCutoffThresholdAsync(1, 4, new IcdItemDto { Id = 7, Cutoff = 1 }, false).Wait();
            // Restoring brings item 7 back to its InitQty of 10 and keeps the cutoff of 1. Item 8
            // is deleted next, leaving one item.
            client.RestoreGalleyGroupQuantitiesAsync(1, 4, false).Wait();
            client.DeleteItemsAsync(1, 4, new List<IcdItemDto> { new IcdItemDto { Id = 8 } }, false).Wait();
            var item = client.GetGroupAsync(1, 4, false).Result.Items.Single();
            Assert.Equal(new int?[] { 10, 1 }, new[] { item.Qoh, item.Cutoff });

            // Deleting the group and then the galley empties both lists.
            client.DeleteGroupAsync(1, 4).Wait();
            Assert.Empty(client.GetGroupListAsync(1, false).Result);
            client.DeleteGalleyAsync(1).Wait();
            Assert.Empty(client.GetGalleyListAsync().Result);
        }

        [Fact]
        public void Adapter_configuration_is_fetched_once_then_cached()
        {
            _s.Put("AdapterConfigurations/3.json", "{'Id':3,'Assembly':'Loyalty.dll','Settings':[{'Name':'Port','Value':'9100'}]}");
            var repository = new CacheableAdapterConfigurationRepository(new AdapterConfigurationsClient(_s.Host, false, StandIn.User, StandIn.Password));

            var first = repository.GetAdapterConfiguration(1, 3);
            // The backing file is deleted after the first fetch, so the second call can only
            // succeed from the cache.
            File.Delete(Path.Combine(_s.Data, "AdapterConfigurations", "3.json"));

            Assert.Equal("9100", first.Configuration.Settings.Single().Value);
            // The very same object comes back, not a new one.
            Assert.Same(first, repository.GetAdapterConfiguration(1, 3));
        }
    }
}
