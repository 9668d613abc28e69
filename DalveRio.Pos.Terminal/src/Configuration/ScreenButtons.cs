

/*
 * One button on a screen: its ButtonType, two label texts, position and size as Left, Top, Width
 * and Height, and a color stored as an int.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class ScreenButtons : IButtonBindable
    {
        public ButtonTypes ButtonType { get; set; }

        public int Id { get; set; }

        public string ButtonText1 { get; set; }
        public string ButtonText2 { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Color { get; set; }
    }
}
