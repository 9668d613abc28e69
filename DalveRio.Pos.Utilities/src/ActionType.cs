/*
 * Declares three action kinds as an enum: Static (0), Compiled (1) and Published (2).
 */
using System.CodeDom.Compiler;
using Microsoft.Win32;

namespace DalveRio.Pos.Utilities
{
    public enum ActionType
    {
        Static,
        Compiled,
        Published
    }
}
