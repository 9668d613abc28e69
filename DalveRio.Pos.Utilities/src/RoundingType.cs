using System.CodeDom.Compiler;

namespace DalveRio.Pos.Utilities
{
    /// <summary>
    /// Byte-based; Unknown is 0, so an unset field reads as Unknown, not Nearest.
    /// </summary>
    public enum RoundingType : byte
    {
        Unknown = 0,
        Nearest = 1,
        Down = 2,
        Up = 3,

        // Names the callers use for the rules above.
        Round = Nearest,
        MathRound = Nearest,
        ClosestRound = Nearest,
        RoundOff = Nearest,
        RoundUp = Up,
    }
}
