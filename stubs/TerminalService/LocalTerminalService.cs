// Stand-in for the terminal's local service, which the terminal UI asks for texts over its TCP
// channel (the service itself is not part of this project). It listens on 127.0.0.1 only and
// answers "getIntlText" requests from a text table; any other action gets an error status.
// Frames: request = Int32 flags, Int32 lsrId, Int32 length, body; reply = Int32 result,
// Int32 length, body. Bodies are UTF-16 XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace TerminalService
{
    public class LocalTerminalService : IDisposable
    {
        private readonly IDictionary<int, string> _texts;
        private readonly TcpListener _listener;

        public LocalTerminalService(IDictionary<int, string> texts, int port = 0)
        {
            _texts = texts;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>
        /// Reads a text table of "id=text" lines.
        /// </summary>
        public static Dictionary<int, string> ReadTable(string path)
        {
            return File.ReadAllLines(path).Where(l => l.Contains("="))
                .ToDictionary(l => int.Parse(l.Substring(0, l.IndexOf('='))), l => l.Substring(l.IndexOf('=') + 1));
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public int Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            return Port;
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    BinaryReader reader = new BinaryReader(stream);
                    reader.ReadInt32();
                    reader.ReadInt32();
                    byte[] body = reader.ReadBytes(reader.ReadInt32());
                    byte[] reply = Encoding.Unicode.GetBytes(Answer(Encoding.Unicode.GetString(body), out int result));
                    BinaryWriter writer = new BinaryWriter(stream);
                    writer.Write(result);
                    writer.Write(reply.Length);
                    writer.Write(reply);
                    writer.Flush();
                }
            }
        }

        private string Answer(string requestXml, out int result)
        {
            XmlDocument request = new XmlDocument();
            request.LoadXml(requestXml);
            XmlDocument response = new XmlDocument();
            XmlElement root = (XmlElement)response.AppendChild(response.CreateElement("response"));
            XmlElement status = (XmlElement)root.AppendChild(response.CreateElement("status"));
            XmlElement code = (XmlElement)status.AppendChild(response.CreateElement("code"));
            XmlElement detail = (XmlElement)status.AppendChild(response.CreateElement("detail"));
            string action = request.DocumentElement.GetAttribute("action");
            if (action != "getIntlText")
            {
                code.InnerText = "error";
                detail.InnerText = "Unknown action " + action;
                result = 1;
                return response.OuterXml;
            }
            code.InnerText = "success";
            foreach (XmlElement text in request.GetElementsByTagName("text"))
            {
                if (!_texts.TryGetValue(int.Parse(text.GetAttribute("id")), out string name))
                    continue;
                XmlElement answer = (XmlElement)root.AppendChild(response.CreateElement("text"));
                answer.SetAttribute("id", text.GetAttribute("id"));
                answer.SetAttribute("name", name);
            }
            result = 0;
            return response.OuterXml;
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        /// <summary>
        /// TerminalService.exe PORT TABLE-FILE: serves the table until Enter is pressed.
        /// </summary>
        public static void Main(string[] args)
        {
            using (LocalTerminalService service = new LocalTerminalService(ReadTable(args[1]), int.Parse(args[0])))
            {
                Console.WriteLine("Terminal service stand-in on 127.0.0.1:{0}", service.Start());
                Console.ReadLine();
            }
        }
    }
}
