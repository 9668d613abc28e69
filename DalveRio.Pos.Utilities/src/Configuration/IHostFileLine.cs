namespace DalveRio.Pos.Utilities.Configuration
{
    /// <summary>
    /// One line of a hosts file: an entry, or a comment or blank line kept as it was read.
    /// </summary>
    public interface IHostFileLine
    {
        /// <summary>
        /// The line as it is written back to the file.
        /// </summary>
        string ToLine();
    }

    /// <summary>
    /// A hosts file line that is not an entry (comment or blank), kept unchanged.
    /// </summary>
    public class HostFileTextLine : IHostFileLine
    {
        public HostFileTextLine(string text)
        {
            Text = text;
        }

        public string Text { get; }

        public string ToLine() => Text;
    }
}
