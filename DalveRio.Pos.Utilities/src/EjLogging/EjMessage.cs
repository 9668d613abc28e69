namespace DalveRio.Pos.Utilities.EjLogging
{
    /// <summary>
    /// One event journal record handed to an <see cref="IEjMessenger"/>.
    /// </summary>
    public class EjMessage
    {
        /// <summary>
        /// An <see cref="EjEventType"/> code.
        /// </summary>
        public uint EventType { get; set; }

        public EjLogLevel Level { get; set; }

        public string Message { get; set; }

        public uint EmployeeId { get; set; }

        public ushort TerminalId { get; set; }

        public decimal Amount { get; set; }

        public byte VoidId { get; set; }
    }
}
