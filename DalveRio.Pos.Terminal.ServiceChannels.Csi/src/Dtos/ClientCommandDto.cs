using System;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// Representation of the client device command.
    /// </summary>
    public class ClientCommandDto
    {
        /// <summary>
        /// The type of command sent to a client device.
        /// </summary>
        public ClientCommandTypeDto CommandType { get; set; }

        /// <summary>
        /// The date and time the command was created on UTC standards.
        /// </summary>
        public DateTime CreationDateTime { get; set; }
    }
}
