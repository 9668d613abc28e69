/*
 * Shared numeric sizes for terminal text and on-screen keyboard buttons, kept as public static
 * fields that any code can reassign.
 */
namespace DalveRio.Pos.Terminal.UI
{
    public static class FontSizes
    {
        public static double Small = 12;
        public static double Medium = 15;
        public static double Large = 18;
        public static double XLarge = 24;
        public static double KeyboardButtonWidth = 100;
        public static double KeyboardButtonHeight = 65;
    }
}
