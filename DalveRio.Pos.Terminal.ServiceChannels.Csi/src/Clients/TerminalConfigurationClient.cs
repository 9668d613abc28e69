/*
 * Reads terminal configuration data from the ConfigurationServices REST API over one RestClient
 * built in the constructor. Single-shot getters build a GET request and add an optional
 * last-modified filter and any other query values. They execute the request with typed
 * deserialization, pass the response to HttpStatusExceptionMap, and return the deserialized list.
 * Items, modifiers and employees are paged instead. Each of these reuses one request, bumps its
 * page number after every call, and concatenates pages until a short page arrives. Every method
 * builds its own request, so calls share only the client.
 */
using System;
using System.Collections.Generic;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Utilities.Web;
using Newtonsoft.Json;
using RestSharp;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class TerminalConfigurationClient : ITerminalConfigurationClient
    {
        private readonly RestClient _client;

        public TerminalConfigurationClient(string webServer, bool useSsl, string username, string password)
        {
            var baseUrlTemplate = "{0}{1}/DalveRio/Api/ConfigurationServices";
            var baseUrl = string.Format(baseUrlTemplate, useSsl ? "https://" : "http://", webServer);

            _client = RestRequestFactory.CreateClient(baseUrl, username, password);
            // RestSharp timeouts are in milliseconds, so 300000 gives each request five minutes,
            // and this value is fixed rather than configurable.
            _client.Timeout = 300000;
        }

        /// <summary>
        /// The lastModified filter and the type parameter are added only when each has a value, so
        /// passing nulls fetches the unfiltered history.
        /// </summary>
        public List<HistoryInfo> GetConfigurationHistory(DateTime? lastModified, ConfigObjectType? filterType = null)
        {
            var request = RestRequestFactory.CreateRequest(Method.GET, "ConfigurationHistory");
            if (lastModified.HasValue) request.AddLastModified(lastModified);
            if (filterType.HasValue) request.AddParameter("type", filterType);
            var response = _client.Execute<List<HistoryInfo>>(request);
            HttpStatusExceptionMap.FromRestResponseType(response);
            return response.Data;
        }

        /// <summary>
        /// Fetches all items page by page, starting at page 1 and continuing while the last page
        /// came back full. For example, with batchSize 1000 and 2500 matching items, it reads pages
        /// 1, 2 and 3 (1000, 1000 and 500 items) and stops. With exactly 2000 items it needs a
        /// fourth request, which returns 0. A batchSize of zero or less makes exactly one request.
        /// </summary>
        public List<ItemDto> GetItems(DateTime? lastModified, int batchSize = 1000)
        {
            var pageNumber = 1;
            // Initial capacity is fixed at 1000 whatever batchSize is, and the list grows as pages
            // are added.
            List<ItemDto> ret = new List<ItemDto>(1000);

            var request = RestRequestFactory.CreateRequest(Method.GET, "Items");

            request.Timeout = 300000;
            if (lastModified.HasValue) request.AddLastModified(lastModified);
            request.AddParameter("pageNumber", pageNumber);
            request.AddParameter("pageSize", batchSize);
            List<ItemDto> fetched;
            do
            {
                // The untyped Execute followed by JsonConvert deserializes the raw content with
                // Newtonsoft rather than with RestSharp's own deserializer.
                var response = _client.Execute(request);
                HttpStatusExceptionMap.FromRestResponse(response);
                fetched = JsonConvert.DeserializeObject<List<ItemDto>>(response.Content);
                ret.AddRange(fetched);
                // Advances the page by writing to the first parameter in the request's list, so
                // this relies on pageNumber being that first parameter. Any parameter inserted
                // ahead of it would be incremented instead.
                request.Parameters[0].Value = ++pageNumber;
            } while (batchSize > 0 && fetched.Count == batchSize);

            return ret;
        }

        /// <summary>
        /// Uses the same paging as GetItems, with the same reliance on the page number being the
        /// first request parameter.
        /// </summary>
        public List<ModifierDto> GetModifiers(DateTime? lastModified, int batchSize = 1000)
        {
            var pageNumber = 1;
            var ret = new List<ModifierDto>(1000);

            var request = RestRequestFactory.CreateRequest(Method.GET, "Modifiers");

            request.Timeout = 300000;
            if (lastModified.HasValue) request.AddLastModified(lastModified);
            request.AddParameter("pageNumber", pageNumber);
            request.AddParameter("pageSize", batchSize);
            List<ModifierDto> fetched;
            do
            {
                var response = _client.Execute(request);
                HttpStatusExceptionMap.FromRestResponse(response);
                fetched = JsonConvert.DeserializeObject<List<ModifierDto>>(response.Content);
                ret.AddRange(fetched);
                request.Parameters[0].Value = ++pageNumber;
            } while (batchSize > 0 && fetched.Count == batchSize);

            return ret;
        }

        /// <summary>
        /// Passing terminalId narrows the result to that terminal, but the result is still a list.
        /// </summary>
        public List<TerminalDto> GetTerminals(DateTime? lastModified, int? terminalId = null)
        {
            var request = RestRequestFactory.CreateRequest(Method.GET, "Terminals");
            if (lastModified.HasValue) request.AddLastModified(lastModified);
            if (terminalId.HasValue) request.AddParameter("terminalId", terminalId);
            var response = _client.Execute<List<TerminalDto>>(request);
            HttpStatusExceptionMap.FromRestResponseType(response);
            return response.Data;
        }

        public List<TerminalDto> GetUnregisteredTerminals()
        {
            var request = RestRequestFactory.CreateRequest(Method.GET, "Terminals/Unregistered");
            var response = _client.Execute<List<TerminalDto>>(request);
            HttpStatusExceptionMap.FromRestResponseType(response);
            return response.Data;
        }

        public List<ProfitCenterDto> GetProfitCenters(DateTime? lastModified)
        {
            var request = RestRequestFactory.CreateRequest(Method.GET, "ProfitCenters");
            if (lastModified.HasValue) request.AddLastModified(lastModified);
            var response = _client.Execute<List<ProfitCenterDto>>(request);
            HttpStatusExceptionMap.FromRestResponseType(response);
            return response.Data;
        }

        public List<SimpleListItemDto> GetKitchenLogicals(DateTime? lastModified)
        {
            var request = RestRequestFactory.CreateRequest(Method.GET, "KitchenLogicals");
            if (lastModified.HasValue) request.AddLastModified(lastModified);
            var response = _client.Execute<List<SimpleListItemDto>>(request);
            HttpStatusExceptionMap.FromRestResponseType(response);
            return response.Data;
        }

        /// <summary>
        /// Pages like GetItems, sending includeTerminated on every page. That value is added after
        /// pageNumber, so the page counter still targets the first parameter.
        /// </summary>
        public List<EmployeeDto> GetEmployees(DateTime? lastModified, int batchSize = 1000, bool includeTerminated = false)
        {
            var pageNumber = 1;
            var ret = new List<EmployeeDto>(1000);

            var request = RestRequestFactory.CreateRequest(Method.GET, "Employees");

            request.Timeout = 300000;
            if (lastModified.HasValue) request.AddLastModified(lastModified);
            request.AddParameter("pageNumber", pageNumber);
            request.AddParameter("pageSize", batchSize);
            request.AddParameter("includeTerminated", includeTerminated);
            List<EmployeeDto> fetched;
            do
            {
                var response = _client.Execute(request);
                HttpStatusExceptionMap.FromRestResponse(response);
                fetched = JsonConvert.DeserializeObject<List<EmployeeDto>>(response.Content);
                ret.AddRange(fetched);
                request.Parameters[0].Value = ++pageNumber;
            } while (batchSize > 0 && fetched.Count == batchSize);

            return ret;
        }

        public List<JobCodeDto> GetJobCodes(DateTime? lastModified)
        {
            var request = RestRequestFactory.CreateRequest(Method.GET, "JobCodes");
            if (lastModified.HasValue) request.AddLastModified(lastModified);
            var response = _client.Execute<List<JobCodeDto>>(request);
            HttpStatusExceptionMap.FromRestResponseType(response);
            return response.Data;
        }
    }
}
