/*
 * Wraps a remote configuration service's HTTP endpoints for item countdown groups, galleys, items
 * and printer logicals, using JSON bodies and Basic authentication. The constructor fixes a base
 * URL and credentials, which are the only state, never change, and are shared by every call. Every
 * request is built by CreateRequestMessage on a fresh HttpClient from GetHttpClient, sent once,
 * and then checked. A non-success status is turned into an exception through
 * HttpStatusExceptionMap.FromHttpStatus, except for a 404 in GetGalleyDisplayItemsAsync. On
 * success, methods with a result deserialize the response text with Newtonsoft.Json. No call
 * depends on another having run first.
 */
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    /// <summary>
    /// Keeps no HttpClient between calls, so an instance holds only the address and credentials and
    /// can be shared by callers without carrying connection state.
    /// </summary>
    public class ItemCountdownConfigurationClient : IItemCountdownConfigurationClient
    {   
        private readonly string _url;
        /// <summary>
        /// Sent with every request as part of the Basic Authorization header built in
        /// CreateRequestMessage.
        /// </summary>
        private readonly string _username;
        private readonly string _password;

        public ItemCountdownConfigurationClient(
            string webServer,
            bool useSsl,
            string username,
            string password)
        {
            // Build base URL: controller route is /DalveRio/Api/ConfigurationServices
            _url = string.Format("{0}{1}/DalveRio/Api/ConfigurationServices/", useSsl ? "https://" : "http://", webServer);
            // Stored as plain text and encoded again for each request, not once here.
            _username = username;
            _password = password;
        }

        /// <summary>
        /// Returns a new HttpClient each time, and each caller disposes it through its using block.
        /// No BaseAddress or Timeout is set, so requests rely on the absolute URLs from
        /// CreateRequestMessage and on HttpClient's default timeout.
        /// </summary>
        private HttpClient GetHttpClient()
        {
            HttpClient client = new HttpClient();
            client.DefaultRequestHeaders.Clear();
            // Every response is requested as JSON, which is what the JsonConvert calls in the
            // callers expect to parse.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            return client;
        }

        /// <summary>
        /// Builds one request: the method, the address from plain string concatenation, a Basic
        /// auth header, and an optional JSON body. Callers put query strings inside relativeUrl, so
        /// it must not start with a slash, or the address gets a double slash.
        /// </summary>
        private HttpRequestMessage CreateRequestMessage(HttpMethod method, string relativeUrl, object data = null)
        {
            // For example, relativeUrl "ItemCountdown/Galleys/5" becomes
            // "{base}ItemCountdown/Galleys/5" with no separator added and no escaping.
            HttpRequestMessage requestMessage = new HttpRequestMessage(method, $"{_url}{relativeUrl}");
            // Basic auth header encoded username:password
            requestMessage.Headers.Authorization = new AuthenticationHeaderValue(
                "Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes($"{_username}:{_password}")));

            // A null payload means no Content at all, which is what the GET calls and the
            // body-less POST, PUT and DELETE calls depend on. A non-null payload is attached for
            // any verb, including DELETE in DeleteItemsAsync.
            if (data != null)
                requestMessage.Content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

            return requestMessage;
        }
    
        /// <summary>
        /// Posts the queued changes and ignores any response body. A null list sends no body at
        /// all, because CreateRequestMessage skips Content for null data.
        /// </summary>
        public async Task UploadAdjustments(List<IcdAdjustStateChange> changes)
        {
            using (var client = GetHttpClient())
            {
                HttpRequestMessage requestMessage = CreateRequestMessage(HttpMethod.Post, "ItemCountdown/UploadQueuedAdjustments", changes);
                // Transport failures such as an unreachable host come out of SendAsync as
                // exceptions and are not passed through the status mapping.
                HttpResponseMessage response = await client.SendAsync(requestMessage);
                // Throws whatever exception FromHttpStatus builds for the status code, so callers
                // see a mapped type rather than the raw response.
                if (!response.IsSuccessStatusCode)
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
            }
        }
        
        /// <summary>
        /// The group id goes in the path and the galley id in the query. The server's updated group
        /// is returned, and an empty or "null" response body deserializes to null.
        /// </summary>
        public async Task<IcdGroupDto> AdjustQuantities(int galleyId, int groupId, List<QuantityAdjustmentDto> request)
        {
            using (var client = GetHttpClient())
            {
                // For example, groupId 7 and galleyId 3 give
                // "ItemCountdown/Groups/7/Items/Adjust/?galleyId=3".
                string relativeUrl = $"ItemCountdown/Groups/{groupId}/Items/Adjust/?galleyId={galleyId}";
                HttpRequestMessage requestMessage = CreateRequestMessage(method: HttpMethod.Post, relativeUrl, data: request);
                HttpResponseMessage response = await client.SendAsync(requestMessage);
                if (response.IsSuccessStatusCode)
                {
                    string json = await response.Content.ReadAsStringAsync();
                    var responseData = JsonConvert.DeserializeObject<IcdGroupDto>(json);
                    return responseData;
                }
                else
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
            }
        }
        
        /// <summary>
        /// Identical to AdjustQuantities except for the AdjustAfterTender path segment, so changes
        /// to the request or response handling should be made to both.
        /// </summary>
        public async Task<IcdGroupDto> AdjustQuantitiesAfterTender(int galleyId, int groupId, List<QuantityAdjustmentDto> adjustments)
        {
            using (var client = GetHttpClient())
            {
                var relativeUrl = $"ItemCountdown/Groups/{groupId}/Items/AdjustAfterTender/?galleyId={galleyId}";
                var requestMessage = CreateRequestMessage(HttpMethod.Post, relativeUrl, adjustments);
                var response = await client.SendAsync(requestMessage);
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    var responseData = JsonConvert.DeserializeObject<IcdGroupDto>(json);
                    return responseData;
                }
                else
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
            }
        }

        /// <summary>
        /// The terminal id is a path segment here, while GetGalleyGroupListAsync sends it as a
        /// query parameter.
        /// </summary>
        public async Task<IcdGroupListItemDto> GetGroupForGalleyMealCountAsync(int terminalId)
        {
            using (var client = GetHttpClient())
            {
                string relativeUrl = $"ItemCountdown/GroupForGalleyMealCount/{terminalId}";
                HttpRequestMessage requestMessage = CreateRequestMessage(method: HttpMethod.Get, relativeUrl, data: null);
                HttpResponseMessage response = await client.SendAsync(requestMessage);
                if (response.IsSuccessStatusCode)
                {
                    string json = await response.Content.ReadAsStringAsync();
                    var responseData = JsonConvert.DeserializeObject<IcdGroupListItemDto>(json);
                    return responseData;
                }
                else
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
            }
        }

        /// <summary>
        /// A single POST to the Galleys collection carries the whole galley. Success is judged only
        /// by the status code.
        /// </summary>
        public async Task UpsertGalleyAsync(UpdateIcdGalleyDto galley)
        {
            using (var client = GetHttpClient())
            {
                var relativeUrl = "ItemCountdown/Galleys";
                var requestMessage = CreateRequestMessage(HttpMethod.Post, relativeUrl, galley);
                var response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
            }
        }

        /// <summary>
        /// The galley id goes only in the path, and the request has no body.
        /// </summary>
        public async Task DeleteGalleyAsync(int galleyId)
        {
            using (var client = GetHttpClient())
            {
                var relativeUrl = $"ItemCountdown/Galleys/{galleyId}";
                var requestMessage = CreateRequestMessage(HttpMethod.Delete, relativeUrl);
                var response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
            }
        }

        /// <summary>
        /// A bool interpolates as "True" or "False", so isGalleyMode true gives
        /// "...RestoreQuantities/?isGalleyMode=True". The POST has no body.
        /// </summary>
        public async Task RestoreGalleyGroupQuantitiesAsync(int galleyId, int groupId, bool isGalleyMode)
        {
            using (var client = GetHttpClient())
            {
                var relativeUrl = $"ItemCountdown/Galleys/{galleyId}/Groups/{groupId}/RestoreQuantities/?isGalleyMode={isGalleyMode}";
                var requestMessage = CreateRequestMessage(HttpMethod.Post, relativeUrl);
                var response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
            }
        }

        /// <summary>
        /// Posts without a body to the SetSeating route for the galley and group, with the mode
        /// flag in the query.
        /// </summary>
        public async Task SetGalleyTrackedGroupAsync(int galleyId, int groupId, bool isGalleyMode)
        {
            using (var client = GetHttpClient())
            {
                var relativeUrl = $"ItemCountdown/Galleys/{galleyId}/Groups/{groupId}/SetSeating/?isGalleyMode={isGalleyMode}";
                var requestMessage = CreateRequestMessage(HttpMethod.Post, relativeUrl);
                var response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
            }
        }

        /// <summary>
        /// Failure is checked before the body is read. A "[]" body yields an empty list, while an
        /// empty body yields null.
        /// </summary>
        public async Task<List<IcdGalleyListItemDto>> GetGalleyListAsync()
        {
            using (var client = GetHttpClient())
            {
                var requestMessage = CreateRequestMessage(HttpMethod.Get, "ItemCountdown/GalleyList");
                var response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
                var json = await response.Content.ReadAsStringAsync();
                var responseData = JsonConvert.DeserializeObject<List<IcdGalleyListItemDto>>(json);
                return responseData;
            }
        }

        /// <summary>
        /// A 404 returns null instead of throwing, so callers must tell "not found" (null) apart
        /// from a display with no items (an empty list from "[]"). Every other failure status still
        /// throws.
        /// </summary>
        public async Task<List<GalleyDisplayItemDto>> GetGalleyDisplayItemsAsync(int galleyId, int logicalId)
        {
            using (var client = GetHttpClient())
            {
                var relativeUrl = $"ItemCountdown/Galleys/{galleyId}/GalleyDisplay/{logicalId}/Items";
                var requestMessage = CreateRequestMessage(HttpMethod.Get, relativeUrl);
                var response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        return null;
                    }
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
                var json = await response.Content.ReadAsStringAsync();
                var responseData = JsonConvert.DeserializeObject<List<GalleyDisplayItemDto>>(json);
                return responseData;
            }
        }

        /// <summary>
        /// Posts the status object and returns the server's reply object, which is null if the body
        /// is empty.
        /// </summary>
        public async Task<GalleyDisplaySmuStatusResponseDto> SubmitGalleySmuStatus(int galleyId, int logicalId, GalleyDisplaySmuStatusRequestDto status)
        {
            using (var client = GetHttpClient())
            {
                var relativeUrl = $"ItemCountdown/Galleys/{galleyId}/GalleyDisplay/{logicalId}/Status";
                var requestMessage = CreateRequestMessage(HttpMethod.Post, relativeUrl, status);
                var response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
                var json = await response.Content.ReadAsStringAsync();
                var responseData = JsonConvert.DeserializeObject<GalleyDisplaySmuStatusResponseDto>(json);
                return responseData;
            }
        }

        /// <summary>
        /// The profit center ids are comma-joined into one query value, for example [10, 20] gives
        /// "profitCenters=10,20". An empty list sends "profitCenters=" with no value, and a null
        /// list makes string.Join throw before any request is sent.
        /// </summary>
        public async Task<List<IcdGroupListItemDto>> GetGroupListAsync(List<int> profitCenters, bool isGalleyMode)
        {
            using (var client = GetHttpClient())
            {
                var relativeUrl = $"ItemCountdown/GroupList/?profitCenters={string.Join(",", profitCenters)}";
                var requestMessage = CreateRequestMessage(HttpMethod.Get, relativeUrl, data: null);
                var response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
                var json = await response.Content.ReadAsStringAsync();
                var responseData = JsonConvert.DeserializeObject<List<IcdGroupListItemDto>>(json);
                return responseData;
            }
        }

        /// <summary>
        /// This overload selects groups by galley, and it does send the mode flag as a query
        /// parameter.
        /// </summary>
        public async Task<List<IcdGroupListItemDto>> GetGroupListAsync(int galleyId, bool isGalleyMode)
        {
            using (var client = GetHttpClient())
            {
                string relativeUrl = $"ItemCountdown/GroupList/?galleyId={galleyId}&isGalleyMode={isGalleyMode}";
                HttpRequestMessage requestMessage = CreateRequestMessage(HttpMethod.Get, relativeUrl, data: null);
                HttpResponseMessage response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
                var json = await response.Content.ReadAsStringAsync();
                var responseData = JsonConvert.DeserializeObject<List<IcdGroupListItemDto>>(json);
                return responseData;
            }
        }

        /// <summary>
        /// Sends the terminal id as a query parameter rather than as a path segment.
        /// </summary>
        public async Task<List<IcdGroupListItemDto>> GetGalleyGroupListAsync(int terminalId)
        {
            using (var client = GetHttpClient())
            {
                string relativeUrl = $"ItemCountdown/GalleyGroupList/?terminalId={terminalId}";
                HttpRequestMessage requestMessage = CreateRequestMessage(HttpMethod.Get, relativeUrl, data: null);
                HttpResponseMessage response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
                var json = await response.Content.ReadAsStringAsync();
                var responseData = JsonConvert.DeserializeObject<List<IcdGroupListItemDto>>(json);
                return responseData;
            }
        }
    
        /// <summary>
        /// Writes isGalleyMode onto the caller's own group object before it is serialized. The flag
        /// therefore travels in the JSON body and stays changed on that object after the call. A
        /// null group throws NullReferenceException before any request.
        /// </summary>
        public async Task UpsertGroupAsync(IcdGroupListItemDto group, bool isGalleyMode)
        {
            using (var client = GetHttpClient())
            {
                group.IsGalleyMode = isGalleyMode;
                HttpRequestMessage requestMessage = CreateRequestMessage(method: HttpMethod.Post, relativeUrl: "ItemCountdown/Groups", data: group);
                HttpResponseMessage response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
            }
        }

        /// <summary>
        /// The group id goes in the path and the galley id in the query, with no body and no mode
        /// flag.
        /// </summary>
        public async Task DeleteGroupAsync(int galleyId, int groupId)
        {
            using (var client = GetHttpClient())
            {
                string relativeUrl = $"ItemCountdown/Groups/{groupId}/?galleyId={galleyId}";
                HttpRequestMessage requestMessage = CreateRequestMessage(method: HttpMethod.Delete, relativeUrl, data: null);
                HttpResponseMessage response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
            }
        }

        /// <summary>
        /// Fetches one group in full. On success an empty body yields null, and on failure the
        /// mapped exception is thrown.
        /// </summary>
        public async Task<IcdGroupDto> GetGroupAsync(int galleyId, int groupId, bool isGalleyMode)
        {
            using (var client = GetHttpClient())
            {
                string relativeUrl = $"ItemCountdown/Groups/{groupId}/?galleyId={galleyId}&isGalleyMode={isGalleyMode}";
                HttpRequestMessage requestMessage = CreateRequestMessage(method: HttpMethod.Get, relativeUrl, data: null);
                HttpResponseMessage response = await client.SendAsync(requestMessage);
                if (response.IsSuccessStatusCode)
                {
                    string json = await response.Content.ReadAsStringAsync();
                    var group = JsonConvert.DeserializeObject<IcdGroupDto>(json);
                    return group;
                }
                else
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
            }
        }
        
        /// <summary>
        /// A PUT with both ids in the path and no body.
        /// </summary>
        public async Task UpdateTerminalGroupId(int terminalId, int groupId)
        {
            using (var client = GetHttpClient())
            {
                var relativeUrl = $"ItemCountdown/Terminal/{terminalId}/Group/{groupId}";
                var requestMessage = CreateRequestMessage(HttpMethod.Put, relativeUrl, data: null);
                var response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
            }
        }
    
        /// <summary>
        /// A PUT to the group's Items route replaces its items, and the server's resulting list is
        /// returned. This shares its path with AddItemsAsync and DeleteItemsAsync, so the HTTP verb
        /// is what selects the operation.
        /// </summary>
        public async Task<List<IcdItemDto>> ReplaceItemsAsync(int galleyId, int groupId, List<IcdItemDto> items, bool isGalleyMode)
        {
            using (var client = GetHttpClient())
            {
                string relativeUri;
                // Only in galley mode is the flag added, always as lowercase "true". Otherwise the
                // parameter is left out entirely rather than sent as "False", unlike
                // AddItemsAsync, which always sends it.
                if (isGalleyMode)
                {
                    relativeUri = $"ItemCountdown/Groups/{groupId}/Items/?galleyId={galleyId}&isGalleyMode=true";
                }
                else
                {
                    relativeUri = $"ItemCountdown/Groups/{groupId}/Items/?galleyId={galleyId}";
                }
                HttpRequestMessage requestMessage = CreateRequestMessage(method: HttpMethod.Put, relativeUrl: relativeUri, data: items);
                HttpResponseMessage response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                var json = await response.Content.ReadAsStringAsync();
                var data = JsonConvert.DeserializeObject<List<IcdItemDto>>(json);
                return data;
            }
        }
        
        /// <summary>
        /// A POST to the same Items route as ReplaceItemsAsync appends rather than replaces, and it
        /// returns the list the server sends back.
        /// </summary>
        public async Task<List<IcdItemDto>> AddItemsAsync(int galleyId, int groupId, List<IcdItemDto> items, bool isGalleyMode)
        {
            using (var client = GetHttpClient())
            {
                string relativeUri = $"ItemCountdown/Groups/{groupId}/Items/?galleyId={galleyId}&isGalleyMode={isGalleyMode}";
                HttpRequestMessage requestMessage = CreateRequestMessage(method: HttpMethod.Post, relativeUri, data: items);
                HttpResponseMessage response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                var json = await response.Content.ReadAsStringAsync();
                var data = JsonConvert.DeserializeObject<List<IcdItemDto>>(json);
                return data;
            }
        }
    
        /// <summary>
        /// For example, groupId 4, oldId 11, newId 12 and galleyId 2 give
        /// "ItemCountdown/Groups/4/Item/11/Replace/12/?galleyId=2". The PUT has no body.
        /// </summary>
        public async Task ReplaceItemIdAsync(int galleyId, int groupId, int oldId, int newId, bool isGalleyMode)
        {
            using (var client = GetHttpClient())
            {
                string relativeUri = $"ItemCountdown/Groups/{groupId}/Item/{oldId}/Replace/{newId}/?galleyId={galleyId}";
                HttpRequestMessage requestMessage = CreateRequestMessage(method: HttpMethod.Put, relativeUrl: relativeUri);
                HttpResponseMessage response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
            }
        }
        
        /// <summary>
        /// A shared POST for single-item property updates, where updateUrlName becomes the path
        /// segment after the group id and the whole item is sent as JSON. Any route name used by
        /// the four wrappers below must match a server route exactly.
        /// </summary>
        private async Task UpdateItemProperty(string updateUrlName, int galleyId, int groupId, IcdItemDto item, bool isGalleyMode)
        {
            using (HttpClient client = GetHttpClient())
            {
                string relativeUrl = $"ItemCountdown/Groups/{groupId}/{updateUrlName}/?galleyId={galleyId}&isGalleyMode={isGalleyMode}";
                HttpRequestMessage requestMessage = CreateRequestMessage(method: HttpMethod.Post, relativeUrl: relativeUrl, data: item);
                HttpResponseMessage updateList = await client.SendAsync(requestMessage);
                if (!updateList.IsSuccessStatusCode)
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(updateList.StatusCode);
            }
        }

        public async Task UpdateItemQuantityAsync(int galleyId, int groupId, IcdItemDto item, bool isGalleyMode)
        {
            // The route name is derived from this method's name: "UpdateItemQuantityAsync" loses
            // "Async" and then "Item" to become "UpdateQuantity". Renaming the method therefore
            // changes the URL.
            await UpdateItemProperty(nameof(UpdateItemQuantityAsync).Replace("Async", "").Replace("Item", ""), galleyId, groupId, item, isGalleyMode);
        }

        public async Task UpdateItemWarningThresholdAsync(int galleyId, int groupId, IcdItemDto item, bool isGalleyMode)
        {
            // A literal segment is used here because the method name would derive
            // "UpdateWarningThreshold", not the "UpdateWarning" route.
            await UpdateItemProperty("UpdateWarning", galleyId, groupId, item, isGalleyMode);
        }

        public async Task UpdateItemCutoffThresholdAsync(int galleyId, int groupId, IcdItemDto item, bool isGalleyMode)
        {
            // Likewise a literal, because the name would derive "UpdateCutoffThreshold" rather
            // than "UpdateCutoff".
            await UpdateItemProperty("UpdateCutoff", galleyId, groupId, item, isGalleyMode);
        }

        public async Task UpdateItemLineBreakAsync(int galleyId, int groupId, IcdItemDto item, bool isGalleyMode)
        {
            // Derived from the method name as in UpdateItemQuantityAsync:
            // "UpdateItemLineBreakAsync" becomes "UpdateLineBreak".
            await UpdateItemProperty(nameof(UpdateItemLineBreakAsync).Replace("Async", "").Replace("Item", ""), galleyId, groupId, item, isGalleyMode);
        }

        /// <summary>
        /// Does not go through UpdateItemProperty because it uses PUT and sends a list of sequence
        /// changes rather than one item.
        /// </summary>
        public async Task UpdateItemSequencesAsync(int galleyId, int groupId, List<IcdItemSequenceChangeDto> items, bool isGalleyMode)
        {
            using (HttpClient client = GetHttpClient())
            {
                string relativeUrl = $"ItemCountdown/Groups/{groupId}/UpdateItemSequences/?galleyId={galleyId}&isGalleyMode={isGalleyMode}";
                HttpRequestMessage requestMessage = CreateRequestMessage(method: HttpMethod.Put, relativeUrl: relativeUrl, data: items);
                HttpResponseMessage updateList = await client.SendAsync(requestMessage);
                if (!updateList.IsSuccessStatusCode)
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(updateList.StatusCode);
            }
        }
        
        /// <summary>
        /// Sends the items to delete as a JSON body on a DELETE to the same Items route used for
        /// add and replace.
        /// </summary>
        public async Task DeleteItemsAsync(int galleyId, int groupId, List<IcdItemDto> items, bool isGalleyMode)
        {
            using (var client = GetHttpClient())
            {
                string relativeUrl = $"ItemCountdown/Groups/{groupId}/Items/?galleyId={galleyId}&isGalleyMode={isGalleyMode}";
                HttpRequestMessage requestMessage = CreateRequestMessage(method: HttpMethod.Delete, relativeUrl, data: items);
                HttpResponseMessage response = await client.SendAsync(requestMessage);

                if (!response.IsSuccessStatusCode)
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
            }
        }

        /// <summary>
        /// This route sits directly under the base URL, not under ItemCountdown. A failure status
        /// throws, and an empty body yields null.
        /// </summary>
        public async Task<List<KitchenPrinterLogicalDto>> GetPrinterLogicalsAsync()
        {
            using (var client = GetHttpClient())
            {
                var location = "KitchenPrinterLogicals";

                var requestMessage = CreateRequestMessage(method: HttpMethod.Get, relativeUrl: location);
                var response = await client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    throw Pos.Terminal.ServiceChannels.HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
                }
                var json = await response.Content.ReadAsStringAsync();
                var responseData = JsonConvert.DeserializeObject<List<KitchenPrinterLogicalDto>>(json);
                return responseData;

            }
        }
        
    }
}
