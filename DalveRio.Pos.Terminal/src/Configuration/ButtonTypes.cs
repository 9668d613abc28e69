/*
 * Six button kinds numbered 0 to 5, so Item is the default.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public enum ButtonTypes
    {
        Item = 0,
        Tender = 1,
        Modifier = 2,
        Screen = 3,
        ChoiceGroup = 4,
        SpecialInstruction = 5
    }
}
