// Stand-in for the enterprise server that the terminal talks to, which is not part of this project and can't be had:
// the configuration services REST API (/DalveRio/Api/ConfigurationServices/...), the TWS SOAP services
// (TWSAuthentication, TerminalConfiguration.asmx DownloadImageFile) and the client download folder
// (/DalveRio/Install/Clients/). It keeps every resource as a file in a data folder: what a client posts is stored
// there and read back by the matching GET. Written from the project's clients, not from the real server.
// It also takes the LSR web API's requests (/DalveRio/Api/LsrServices/Requests, see Routes).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Formatting = Newtonsoft.Json.Formatting;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DalveRio.Stubs.EnterpriseServer
{
    public class EnterpriseServer : IDisposable
    {
        // Routes below are relative to /DalveRio/Api/ConfigurationServices/ (or /DalveRio/Api/ for the other services).
        const string ApiBase = "DalveRio/Api/(ConfigurationServices/)?";
        static readonly string[] Anonymous = { "Version", "AvailableClientVersions" };

        // "VERB route => action target options". In a route {x} takes a segment; in a target {x} is a route, query or
        // body value and <doc:field> a field of another stored document; doc#field is an array inside a document.
        // Actions: get (a list is filtered by the query values named like its elements' fields, ?Prop=query names
        // another and then leaves out elements without that field, and paged by pageNumber/pageSize; with If-Modified-Since
        // only what was written after it), get304 (If-Modified-Since answers 304 for a list file not written since), put,
        // merge (then answers with reply=; list= a field kept as a list, empty if none), append, delete, register (a
        // device gets its DeviceId), and on the elements of a list matched by
        // keys=: upsert (from= a field of the body; keep= false removes), remove, adjust (adds qty= to field=, or to the
        // field its Type names), rekey (from= to=), copy (from= field to= field). A request that no route names gets
        // the default of its verb on its own path: GET reads, POST appends, PUT replaces, PATCH merges, DELETE deletes.
        // $name=target sets the query value name before the action.
        static readonly string[] Routes =
        {
            "GET Profiles/File => get Profiles/{profileId}/Files/{fileType}",
            "GET Profiles/{profileId}/Files => get304 Profiles/{profileId}/Files",
            "POST Devices/Register => register Devices/{DeviceId}",
            "POST Devices/{deviceId}/UploadLog => append Devices/{deviceId}/Uploads/{type}",
            "POST Devices/{deviceId}/DiagnosticsZip => append Devices/{deviceId}/DiagnosticsZip/{type}",
            "POST Devices/{deviceId}/UpdateDeviceStatus => merge Devices/{deviceId} reply=Devices/{deviceId}/Commands",
            "POST Devices/{deviceId}/UpdateDeviceStatusV2 => merge Devices/{deviceId} reply=Devices/{deviceId}/Commands",
            "GET Terminals => get Terminals ?Id=terminalId",
            "GET ConfigurationHistory => get ConfigurationHistory ?ObjectType=type",
            "GET ContextDetail => get ContextDetail/{customerId}/{enterpriseId}/{storeId}",
            // LsrRequestWebApiClient: each posted LSR request, kept as base64 in the order received (GET reads them).
            "POST LsrServices/Requests => append LsrServices/Requests",
            "POST Smu/Status => merge Smu/Devices/{RegisteredDeviceId} reply=Smu/State",
            "POST Smu/Item86Changes => upsert Smu/State#Item86List keys=ItemId,ProfitCenterId from=Data keep=Is86ing",
            "GET ItemCountdown/GroupForGalleyMealCount/{terminalId} => get ItemCountdown/Groups/<ItemCountdown/Terminals/{terminalId}:groupId>",
            "PUT ItemCountdown/Terminal/{terminalId}/Group/{groupId} => merge ItemCountdown/Terminals/{terminalId}",
            "GET ItemCountdown/GalleyList => get ItemCountdown/Galleys",
            "POST ItemCountdown/Galleys => merge ItemCountdown/Galleys/{Id}",
            "POST ItemCountdown/Galleys/{galleyId}/Groups/{groupId}/RestoreQuantities => copy ItemCountdown/Groups/{groupId}#Items from=InitQty to=Qoh",
            "POST ItemCountdown/Galleys/{galleyId}/Groups/{groupId}/SetSeating => merge ItemCountdown/Galleys/{galleyId}",
            "GET ItemCountdown/Galleys/{galleyId}/GalleyDisplay/{logicalId}/Items => get ItemCountdown/Groups/<ItemCountdown/Galleys/{galleyId}:groupId>#Items",
            "POST ItemCountdown/Galleys/{galleyId}/GalleyDisplay/{logicalId}/Status => merge ItemCountdown/Galleys/{galleyId}/Displays/{logicalId} reply=ItemCountdown/Galleys/{galleyId}",
            "GET ItemCountdown/GroupList => get ItemCountdown/Groups ?ProfitCenterId=profitCenters",
            "GET ItemCountdown/GalleyGroupList => get ItemCountdown/Groups ?ProfitCenterId=profitCenters $profitCenters=<Terminals/{terminalId}:ProfitCenterId>",
            "POST ItemCountdown/Groups => merge ItemCountdown/Groups/{Id} list=Items",
            "PUT ItemCountdown/Groups/{groupId}/Items => put ItemCountdown/Groups/{groupId}#Items",
            "POST ItemCountdown/Groups/{groupId}/Items => upsert ItemCountdown/Groups/{groupId}#Items keys=Id,ModId",
            "DELETE ItemCountdown/Groups/{groupId}/Items => remove ItemCountdown/Groups/{groupId}#Items keys=Id,ModId",
            "PUT ItemCountdown/Groups/{groupId}/Item/{oldId}/Replace/{newId} => rekey ItemCountdown/Groups/{groupId}#Items keys=Id from={oldId} to={newId}",
            "POST ItemCountdown/Groups/{groupId}/Items/Adjust => adjust ItemCountdown/Groups/{groupId}#Items keys=Id,ModId qty=Qty field=Qoh",
            "POST ItemCountdown/Groups/{groupId}/Items/AdjustAfterTender => adjust ItemCountdown/Groups/{groupId}#Items keys=Id,ModId qty=Qty field=Qat",
            "POST ItemCountdown/UploadQueuedAdjustments => adjust ItemCountdown/Groups/{GroupId}#Items keys=Id,ModId qty=Qty field=Type:Qoh,Qat",
            "POST ItemCountdown/Groups/{groupId}/{update} => upsert ItemCountdown/Groups/{groupId}#Items keys=Id,ModId",
            "PUT ItemCountdown/Groups/{groupId}/UpdateItemSequences => upsert ItemCountdown/Groups/{groupId}#Items keys=Id,ModId",
        };

        readonly HttpListener _listener = new HttpListener();
        readonly string _data, _user, _password;
        readonly object _lock = new object();

        public EnterpriseServer(int port, string dataFolder, string user, string password)
        {
            Url = $"http://127.0.0.1:{port}";
            _data = dataFolder;
            _user = user;
            _password = password;
            _listener.Prefixes.Add(Url + "/");
        }

        /// <summary>Scheme, address and port, e.g. http://127.0.0.1:8081.</summary>
        public string Url { get; }

        public void Start()
        {
            _listener.Start();
            _listener.BeginGetContext(OnContext, null);
        }

        public void Dispose() => _listener.Close();

        void OnContext(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try { ctx = _listener.EndGetContext(ar); }
            catch (Exception) { return; }
            _listener.BeginGetContext(OnContext, null);
            var res = ctx.Response;
            try { Handle(ctx.Request, res); }
            catch (Exception ex) { Send(res, 500, Encoding.UTF8.GetBytes(ex.Message), "text/plain"); }
            finally { res.Close(); }
        }

        void Handle(HttpListenerRequest req, HttpListenerResponse res)
        {
            var path = Uri.UnescapeDataString(req.Url.AbsolutePath).Trim('/');
            byte[] body;
            using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); body = ms.ToArray(); }
            if (path.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
            {
                lock (_lock) Soap(body, res);
                return;
            }
            var install = path.StartsWith("DalveRio/Install/", StringComparison.OrdinalIgnoreCase);
            var rel = install ? path.Substring("DalveRio/".Length) : Regex.Replace(path, "^" + ApiBase, "", RegexOptions.IgnoreCase);
            if (!install && !Anonymous.Contains(rel, StringComparer.OrdinalIgnoreCase) && !Authorized(req.Headers["Authorization"]))
            {
                SendJson(res, 401, new JObject { ["Message"] = "Authorization has been denied for this request." });
                return;
            }
            var vars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string key in req.QueryString) if (key != null) vars[key] = req.QueryString[key];
            JToken json = null;
            if (body.Length > 0)
            {
                try { json = JToken.Parse(Encoding.UTF8.GetString(body)); }
                catch (JsonException) { json = Convert.ToBase64String(body); }
            }
            var rule = $"{req.HttpMethod} {rel} => {Defaults[req.HttpMethod]} {rel}";
            foreach (var route in Routes)
            {
                var parts = route.Split(new[] { " => " }, StringSplitOptions.None)[0].Split(' ');
                if (parts[0] == req.HttpMethod && Match(parts[1], rel, vars)) { rule = route; break; }
            }
            if (json is JObject obj)
                foreach (var p in obj.Properties())
                    if (!vars.ContainsKey(p.Name) && p.Value is JValue v) vars[p.Name] = Convert.ToString(v.Value, CultureInfo.InvariantCulture);
            lock (_lock) Run(rule.Split(new[] { " => " }, StringSplitOptions.None)[1].Split(' '), vars, json, req, res);
        }

        static readonly Dictionary<string, string> Defaults = new Dictionary<string, string>
        {
            ["GET"] = "get", ["POST"] = "append", ["PUT"] = "put", ["PATCH"] = "merge", ["DELETE"] = "delete"
        };

        bool Authorized(string header)
        {
            var expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes($"{_user}:{_password}"));
            return header == expected;
        }

        static bool Match(string pattern, string path, Dictionary<string, string> vars)
        {
            var p = pattern.Split('/');
            var s = path.Split('/');
            if (p.Length != s.Length) return false;
            var found = new Dictionary<string, string>();
            for (var i = 0; i < p.Length; i++)
            {
                if (p[i].StartsWith("{")) found[p[i].Trim('{', '}')] = s[i];
                else if (!string.Equals(p[i], s[i], StringComparison.OrdinalIgnoreCase)) return false;
            }
            foreach (var kv in found) vars[kv.Key] = kv.Value;
            return true;
        }

        void Run(string[] words, Dictionary<string, string> vars, JToken json, HttpListenerRequest req, HttpListenerResponse res)
        {
            var action = words[0];
            var opt = words.Skip(2).Where(w => w.Contains('=')).ToDictionary(w => w.Substring(0, w.IndexOf('=')), w => w.Substring(w.IndexOf('=') + 1));
            foreach (var set in opt.Where(o => o.Key.StartsWith("$")).ToList()) vars[set.Key.Substring(1)] = Resolve(set.Value, vars);
            if (action == "register")
            {
                var uuid = (string)json["Uuid"];
                vars["DeviceId"] = string.IsNullOrEmpty(uuid) ? Guid.NewGuid().ToString() : uuid;
                json["DeviceId"] = vars["DeviceId"];
            }
            var target = Resolve(words[1], vars);
            switch (action)
            {
                case "get":
                case "get304":
                    var file = FilePath(target.Split('#')[0]);
                    var header = req.Headers["If-Modified-Since"];
                    var since = header == null ? (DateTime?)null : DateTime.Parse(header, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
                    if (action == "get304" && File.Exists(file + ".json") && !WrittenSince(file + ".json", since))
                    {
                        Send(res, 304, new byte[0], "text/plain");
                        return;
                    }
                    if (!target.Contains('#') && File.Exists(file))
                    {
                        Send(res, 200, File.ReadAllBytes(file), ContentType(file));
                        return;
                    }
                    var found = Load(target, action == "get" ? since : null);
                    if (found == null || found.Type == JTokenType.Null)
                    {
                        SendJson(res, 404, new JObject { ["Message"] = "No resource was found at " + target });
                        return;
                    }
                    SendJson(res, 200, found is JArray list ? Filter(list, vars, opt) : found);
                    return;
                case "put":
                    Store(target, json);
                    SendJson(res, 200, json);
                    return;
                case "delete":
                    // A resource goes with everything stored under it (a device's uploads and commands).
                    File.Delete(FilePath(target) + ".json");
                    if (Directory.Exists(FilePath(target))) Directory.Delete(FilePath(target), true);
                    SendJson(res, 200, new JObject());
                    return;
                case "append":
                    var log = Load(target) as JArray ?? new JArray();
                    log.Add(json);
                    Store(target, log);
                    SendJson(res, 202, new JObject());
                    return;
                case "register":
                case "merge":
                    var doc = Load(target) as JObject ?? new JObject();
                    doc.Merge(json as JObject ?? JObject.FromObject(vars));
                    if (opt.TryGetValue("list", out var listField) && doc[listField] == null) doc[listField] = new JArray();
                    Store(target, doc);
                    SendJson(res, 200, opt.ContainsKey("reply") ? Load(Resolve(opt["reply"], vars)) ?? new JObject() : doc);
                    return;
            }
            // The remaining actions work on the elements of a list, matched by their key fields.
            var keys = opt.TryGetValue("keys", out var names) ? names.Split(',') : new string[0];
            var items = (opt.ContainsKey("from") && json != null ? json[opt["from"]] : json) as JArray ?? new JArray(json ?? new JObject());
            foreach (var item in items)
            {
                if (item is JObject o)
                    foreach (var p in o.Properties()) vars[p.Name] = p.Value.ToString();
                target = Resolve(words[1], vars);
                var array = Load(target) as JArray ?? new JArray();
                var match = array.FirstOrDefault(e => item.Type == JTokenType.Object && keys.All(k => JToken.DeepEquals(e[k], item[k])));
                switch (action)
                {
                    case "upsert":
                        if (match != null) ((JObject)match).Merge(item);
                        else array.Add(match = item);
                        if (opt.ContainsKey("keep") && !(bool)item[opt["keep"]]) match.Remove();
                        break;
                    case "remove":
                        match?.Remove();
                        break;
                    case "adjust":
                        var field = opt["field"].Split(':');
                        var name = field.Length == 1 ? field[0] : field[1].Split(',')[(int)item[field[0]]];
                        if (match != null) match[name] = (int?)match[name] + (int)item[opt["qty"]];
                        break;
                    case "rekey":
                        foreach (var e in array.Where(e => (string)e[keys[0]] == Resolve(opt["from"], vars))) e[keys[0]] = int.Parse(Resolve(opt["to"], vars));
                        break;
                    case "copy":
                        foreach (var e in array) e[opt["to"]] = e[opt["from"]];
                        break;
                }
                Store(target, array);
            }
            SendJson(res, 200, Load(action == "adjust" || action == "copy" ? target.Split('#')[0] : target) ?? new JArray());
        }

        static JArray Filter(JArray list, Dictionary<string, string> vars, Dictionary<string, string> opt)
        {
            IEnumerable<JToken> result = list;
            var filters = vars.Where(v => !v.Key.StartsWith("page", StringComparison.OrdinalIgnoreCase))
                .Select(v => new { Named = opt.FirstOrDefault(o => o.Key.StartsWith("?") && o.Value == v.Key).Key?.Substring(1), Key = v.Key, Values = v.Value.Split(',') })
                .ToList();
            // A field the route names must be there to match; a field named only by the query filters where it is.
            foreach (var f in filters)
                result = result.Where(e => !(e is JObject o) || (o.GetValue(f.Named ?? f.Key, StringComparison.OrdinalIgnoreCase) is JValue v
                                           ? f.Values.Contains(Convert.ToString(v.Value, CultureInfo.InvariantCulture), StringComparer.OrdinalIgnoreCase) : f.Named == null));
            if (vars.TryGetValue("pageNumber", out var page) && vars.TryGetValue("pageSize", out var size) && int.Parse(size) > 0)
                result = result.Skip((int.Parse(page) - 1) * int.Parse(size)).Take(int.Parse(size));
            return new JArray(result.ToArray());
        }

        string Resolve(string template, Dictionary<string, string> vars)
        {
            var text = Regex.Replace(template, @"\{(\w+)\}", m => vars.TryGetValue(m.Groups[1].Value, out var v) ? v : "");
            return Regex.Replace(text, @"<([^:>]+):(\w+)>", m => (string)Find(m.Groups[1].Value)?.GetValue(m.Groups[2].Value, StringComparison.OrdinalIgnoreCase) ?? "");
        }

        /// <summary>A stored document, or the element of the stored list above it whose Id is its last segment (Terminals/2).</summary>
        JObject Find(string doc) => Load(doc) as JObject
            ?? (Load(doc.Substring(0, Math.Max(0, doc.LastIndexOf('/')))) as JArray)?.OfType<JObject>().FirstOrDefault(e => (string)e["Id"] == doc.Substring(doc.LastIndexOf('/') + 1));

        /// <summary>Whether the file was written after since (none: true); HTTP dates carry whole seconds, so the file time is cut to the second.</summary>
        static bool WrittenSince(string file, DateTime? since)
        {
            var changed = File.GetLastWriteTimeUtc(file);
            return since == null || changed.AddTicks(-(changed.Ticks % TimeSpan.TicksPerSecond)) > since;
        }

        string FilePath(string doc) => Path.Combine(_data, doc.Replace('/', Path.DirectorySeparatorChar));

        /// <summary>
        /// A stored document, the documents of a folder as one list, or a doc#field inside one (none where the
        /// document is not an object). With since, a list holds only what was written after it.
        /// </summary>
        JToken Load(string target, DateTime? since = null)
        {
            var parts = target.Split('#');
            var file = FilePath(parts[0]);
            JToken doc = File.Exists(file + ".json") ? JToken.Parse(File.ReadAllText(file + ".json"))
                : Directory.Exists(file) ? new JArray(Directory.GetFiles(file, "*.json").Where(f => WrittenSince(f, since)).OrderBy(f => f.Length).ThenBy(f => f)
                    .Select(f => JToken.Parse(File.ReadAllText(f))))
                : null;
            if (doc is JArray && File.Exists(file + ".json") && !WrittenSince(file + ".json", since)) doc = new JArray();
            return parts.Length == 1 ? doc : (doc as JObject)?[parts[1]];
        }

        void Store(string target, JToken value)
        {
            var parts = target.Split('#');
            if (parts.Length > 1)
            {
                var doc = Load(parts[0]) as JObject ?? new JObject();
                doc[parts[1]] = value;
                value = doc;
            }
            var file = FilePath(parts[0]) + ".json";
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, value.ToString(Formatting.Indented));
        }

        static string ContentType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".json": return "application/json";
                case ".xml": return "text/xml";
                case "":
                case ".txt":
                case ".ini": return "text/plain";
                default: return "application/octet-stream";
            }
        }

        static void SendJson(HttpListenerResponse res, int status, JToken json) =>
            Send(res, status, Encoding.UTF8.GetBytes(json.ToString(Formatting.None)), "application/json; charset=utf-8");

        static void Send(HttpListenerResponse res, int status, byte[] bytes, string contentType)
        {
            res.StatusCode = status;
            res.ContentType = contentType;
            if (status == 304) return;
            res.ContentLength64 = bytes.Length;
            res.OutputStream.Write(bytes, 0, bytes.Length);
        }

        static readonly XNamespace SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>The proxy's arrays of objects (TwsAuthenticationService): each item is named after its type.</summary>
        static readonly Dictionary<string, string> ArrayItems = new Dictionary<string, string> { ["EntAllowOverrideControls"] = "AllowOverrideControlSummary" };

        /// <summary>
        /// SOAP 1.1: TWSAuthenticate answers whether the last two arguments are the configured credentials; with them,
        /// TWSGetStoreContext and TWSGetClientSiteContext return Tws/GetStoreContext.json and
        /// Tws/GetClientSiteContext.json, and DownloadImageFile returns the file Images/{imageId}.* (none: no result).
        /// </summary>
        void Soap(byte[] body, HttpListenerResponse res)
        {
            var call = XDocument.Parse(Encoding.UTF8.GetString(body)).Descendants(SoapNs + "Body").Elements().First();
            var ns = call.Name.Namespace;
            var method = call.Name.LocalName;
            var args = call.Elements().Select(e => e.Value).ToList();
            var valid = args.Count >= 2 && args[args.Count - 2] == _user && args[args.Count - 1] == _password;
            XElement result;
            if (method == "TWSAuthenticate")
                result = new XElement(ns + "TWSAuthenticateResult", valid);
            else if (!valid)
            {
                SoapReply(res, 500, new XElement(SoapNs + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", "Invalid credentials."), new XElement("detail")));
                return;
            }
            else if (method == "DownloadImageFile")
            {
                var folder = Path.Combine(_data, "Images");
                var file = Directory.Exists(folder) ? Directory.GetFiles(folder, args[0] + ".*").FirstOrDefault() : null;
                // A missing image is answered with no result, which the terminal reads as null.
                result = file == null ? null : new XElement(ns + "DownloadImageFileResult", new XElement(ns + "ID", args[0]),
                    new XElement(ns + "Name", Path.GetFileName(file)), new XElement(ns + "Image", Convert.ToBase64String(File.ReadAllBytes(file))));
            }
            else
                result = ToXml(ns, method + "Result", Load("Tws/" + method.Substring(3)) ?? new JObject());
            SoapReply(res, 200, new XElement(ns + (method + "Response"), result));
        }

        static void SoapReply(HttpListenerResponse res, int status, XElement content)
        {
            var envelope = new XElement(SoapNs + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SoapNs), new XElement(SoapNs + "Body", content));
            Send(res, status, Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting)), "text/xml; charset=utf-8");
        }

        static XElement ToXml(XNamespace ns, string name, JToken token)
        {
            switch (token)
            {
                case JObject o:
                    return new XElement(ns + name, o.Properties().Where(p => p.Value.Type != JTokenType.Null).Select(p => ToXml(ns, p.Name, p.Value)));
                case JArray a:
                    return new XElement(ns + name, a.Select(i => ToXml(ns, i.Type == JTokenType.Object ? ArrayItems[name] : i.Type == JTokenType.Integer ? "int" : "string", i)));
                case JValue v when v.Value is bool b:
                    return new XElement(ns + name, XmlConvert.ToString(b));
                case JValue v when v.Value is DateTime d:
                    return new XElement(ns + name, XmlConvert.ToString(d, XmlDateTimeSerializationMode.RoundtripKind));
                default:
                    return new XElement(ns + name, Convert.ToString(((JValue)token).Value, CultureInfo.InvariantCulture));
            }
        }
    }
}
