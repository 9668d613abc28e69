/*
 * Byte-backed prompt levels; Unknown is 0, so it is the default.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public enum DiscountPromptType : byte
    {
        Unknown = 0,
        NoPrompt = 1,
        Optional = 2,
        Required = 3
    }
}
