namespace DalveRio.Pos.Utilities.Configuration
{
    /// <summary>
    /// A hosts file entry: IP address, host name and an optional trailing comment.
    /// </summary>
    public class HostEntry : IHostFileLine
    {
        public HostEntry()
        {
        }

        public HostEntry(string ipAddress, string hostName, string comment = null)
        {
            IpAddress = ipAddress;
            HostName = hostName;
            Comment = comment;
        }

        public string IpAddress { get; set; }

        public string HostName { get; set; }

        public string Comment { get; set; }

        public string ToLine()
        {
            return string.IsNullOrEmpty(Comment)
                ? $"{IpAddress}\t{HostName}"
                : $"{IpAddress}\t{HostName}\t# {Comment}";
        }
    }
}
