/*
 * Ranks password strength from Invalid at -1 up to VeryStrong at 5, with Blank at zero.
 */
using System.CodeDom.Compiler;

namespace DalveRio.Pos.Utilities
{
    public enum PasswordScore
    {
        Invalid = -1,
        Blank = 0,
        VeryWeak = 1,
        Weak = 2,
        Medium = 3,
        Strong = 4,
        VeryStrong = 5
    }
}
