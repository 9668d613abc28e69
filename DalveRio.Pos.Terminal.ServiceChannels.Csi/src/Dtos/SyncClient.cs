/*
 * Defines a service response that carries a context detail and a list of client commands. Each
 * command has a type, a string argument and a creation time.
 */
using DalveRio.Pos.Terminal.ServiceChannels;
using System;
using System.Collections.Generic;
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class ClientCommandResponse: ServiceResponseDto
    {
        public ContextDetail ContextDetail { get; set; }
        public List<ClientCommand> Commands { get; set; }

    }

    public class ClientCommand
    {
        public ClientCommandType CommandType { get; set; }
        public string CommandArg { get; set; }
        public DateTime CreationDateTime { get; set; }
    }
}
