/*
 * Lists serialization formats stored as a byte, with Unknown as the zero default.
 */
using System.CodeDom.Compiler;

namespace DalveRio.Pos.Utilities
{
    public enum SerializationFormat : byte
    {
        Unknown = 0,
        Json = 1,
        Xml = 2,
        Binary = 3
    }
}
