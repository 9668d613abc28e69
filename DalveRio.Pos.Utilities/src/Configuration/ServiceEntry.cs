namespace DalveRio.Pos.Utilities.Configuration
{
    /// <summary>
    /// Transport of a services file entry, written as "tcp" or "udp" after the port.
    /// </summary>
    public enum TransportType
    {
        Tcp,
        Udp
    }

    /// <summary>
    /// A services file entry: service name, port/transport and an optional trailing comment.
    /// </summary>
    public class ServiceEntry
    {
        public ServiceEntry(string serviceName, int port, TransportType transportType, string comment)
        {
            ServiceName = serviceName;
            Port = port;
            TransportType = transportType;
            Comment = comment;
        }

        public string ServiceName { get; set; }

        public int Port { get; set; }

        public TransportType TransportType { get; set; }

        public string Comment { get; set; }

        public override string ToString()
        {
            var line = $"{ServiceName}\t{Port}/{TransportType.ToString().ToLowerInvariant()}";
            return string.IsNullOrEmpty(Comment) ? line : $"{line}\t# {Comment}";
        }
    }
}
