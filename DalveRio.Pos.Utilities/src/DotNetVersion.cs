/*
 * Lists framework versions from v1 to v5 as enum members numbered from zero.
 */
using System.CodeDom.Compiler;

namespace DalveRio.Pos.Utilities
{
    public enum DotNetVersion
    {
        v1,
        v1dot1,
        v2,
        v3dot5,
        v4,
        v5
    }
}
