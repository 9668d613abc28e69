/*
 * One command for a client: its kind, a string argument and its creation time.
 */
using System;

namespace DalveRio.Pos.Terminal.Clients
{
    public class ClientCommand
    {        
        public ClientCommandType CommandType { get; set; }
        public string CommandArg { get; set; }
        public DateTime CreationDateTime { get; set; }
    }
}
