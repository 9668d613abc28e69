/*
 * Carries a failure from the terminal service as an exception message together with the service's
 * status code string.
 */
using System;

namespace DalveRio.Pos.Terminal.UI.Utilities
{
    public class TerminalException : Exception
    {
        public string Code { get; set; }

        public TerminalException(string message, string code) : base(message)
        {
            this.Code = code;
        }
    }
}
