/*
 * Builds a right-aligned row of up to six dialog action buttons from a TerminalMessage.
 * SetButtonProperties appends one list entry per message slot, using null where the slot's ID is
 * 0. It then places the non-null entries into a single-row grid that becomes the control's
 * Content.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.UI.Buttons
{
  /// <summary>
  /// Interaction logic for PtaDialogButtonControl.xaml
  /// </summary>
  public partial class PtaDialogButtonControl
  {
    public PtaDialogButtonControl()
    {
      InitializeComponent();
    }

    private readonly List<DialogActionButton> _buttons = new List<DialogActionButton>(6);

    public IEnumerable<DialogActionButton> Buttons => _buttons;
    /// <summary>
    /// Each accessor indexes the list directly, so it throws until SetButtonProperties has run and
    /// returns null for a slot whose ID was 0.
    /// </summary>
    public DialogActionButton Button1 => _buttons[0];
    public DialogActionButton Button2 => _buttons[1];
    public DialogActionButton Button3 => _buttons[2];
    public DialogActionButton Button4 => _buttons[3];
    public DialogActionButton Button5 => _buttons[4];
    public DialogActionButton Button6 => _buttons[5];

    private void AddButton(int buttonId, string text)
    {
      _buttons.Add(buttonId == 0 ? null : new DialogActionButton(buttonId, text)
      {
        Margin = new Thickness(5, 0, 5, 0),
        Padding = new Thickness(5, 0, 5, 0),
        MinWidth = 100,
        FontWeight = FontWeights.Bold
      });
    }

    public void SetButtonProperties(TerminalMessage message)
    {
      // Slots are added in order 1 to 6, so list index i−1 holds slot i; calling the method again
      // appends another six entries.
      for (var i = 1; i < 7; i++)
      {
        switch (i)
        {
          case 1:
            AddButton(message.Button1Id, message.Button1Text);
            break;
          case 2:
            AddButton(message.Button2Id, message.Button2Text);
            break;
          case 3:
            AddButton(message.Button3Id, message.Button3Text);
            break;
          case 4:
            AddButton(message.Button4Id, message.Button4Text);
            break;
          case 5:
            AddButton(message.Button5Id, message.Button5Text);
            break;
          case 6:
            AddButton(message.Button6Id, message.Button6Text);
            break;
        }
      }

      var grid = new Grid{HorizontalAlignment = HorizontalAlignment.Right};
      grid.RowDefinitions.Add(new RowDefinition{Height = new GridLength(80)});

      var column = 0;
      foreach (var button in _buttons)
      {
        if (button == null)
          continue;

        grid.ColumnDefinitions.Add(new ColumnDefinition{Width = new GridLength(0, GridUnitType.Auto)});

        Grid.SetRow(button, 0);
        // Column numbers advance only for real buttons: IDs 4, 0, 9 put slot 1 in column 0 and
        // slot 3 in column 1, with no gap.
        Grid.SetColumn(button, column++);
        grid.Children.Add(button);
      }

      Content = grid;
    }
  }
}
