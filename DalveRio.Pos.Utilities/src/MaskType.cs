/*
 * Names masking styles; Id shares the value of AllButLast4, so the two compare equal.
 */
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace DalveRio.Pos.Utilities
{
    public enum MaskType
    {
        Unknown,
        AllButLast4,
        Phone,
        Id = AllButLast4,
    }
}
