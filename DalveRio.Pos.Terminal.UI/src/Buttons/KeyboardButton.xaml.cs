/*
 * A WPF button shows a single character and raises ButtonPressed with that character when clicked;
 * assigning Character also updates the displayed Content.
 */
using System.Windows;
using System.Windows.Controls;


namespace DalveRio.Pos.Terminal.UI.Buttons
{
  public partial class KeyboardButton : Button
  {
    public KeyboardButton()
    {
      InitializeComponent();
      // With the parameterless constructor, Character is still default here; a later Character
      // assignment updates Content.
      Content = Character;
      // The handler reads Character at click time rather than at subscription, so whatever was
      // assigned last is what gets reported.
      Click += (sender, args) => ButtonPressed?.Invoke(Character);
    }

    public KeyboardButton(char character, bool isNumeric = false)
    {
      InitializeComponent();
      Character = character;
      Content = character;
      Click += (sender, args) => ButtonPressed?.Invoke(Character);
      Background = isNumeric ? PtaColor.White1Brush : PtaColor.Blue4Brush;
    }

    private char _character;

    public char Character { get { return _character; } set { _character = value; Content = value; } }

    public event KeyboardCharacterPressedHandler ButtonPressed;
  }
}
