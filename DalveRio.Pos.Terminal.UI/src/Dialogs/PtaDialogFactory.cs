using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.UI.Buttons;

namespace DalveRio.Pos.Terminal.UI.Dialogs
{
  /// <summary>
  /// Builds list and choice dialogs from data by wrapping each source item in the bindable type its
  /// dialog expects. The wrapped items go to the dialog constructor along with the message type,
  /// format arguments and timeout. The box-type overload reads its items from the terminal
  /// configuration and then defers to the item overload.
  /// </summary>
  public static class PtaDialogFactory
  {
    public static PtaListBoxDialog CreateListBox(ButtonBoxType boxType,
      TerminalMessageType messageType, string[] args = null, DialogTimeout timeout = DialogTimeout.Sixty)
    {
        IEnumerable<IButtonBindable> items = null;
        switch (boxType)
        {
            case ButtonBoxType.BB_TYPE_PROFIT_CENTER:
                // Both supported kinds read from configuration filtered by the terminal's
                // attributes; any other box type throws NotImplementedException before a dialog is
                // made.
                items = TerminalProcessInfo.Instance.Configuration.GetProfitCenters(TerminalProcessInfo.Instance.Attributes);
                break;
            case ButtonBoxType.BB_TYPE_MENU_SCREEN:
                items = TerminalProcessInfo.Instance.Configuration.GetScreens(TerminalProcessInfo.Instance.Attributes);
                break;
            default:
                throw new NotImplementedException(
                    $"List box type {boxType} is not implemented.");
        }
        return CreateListBox(messageType, args, items, timeout);
    }

    public static PtaListBoxDialog CreateListBox(
      TerminalMessageType messageType, string[] args,
      IEnumerable<IButtonBindable> items, DialogTimeout timeout = DialogTimeout.Sixty)
    {
        // Select is lazy, so the wrapping runs when the dialog constructor enumerates the
        // sequence; every item becomes a menu-item type button.
        var buttonItems = items.Select(i => new PtaButtonBindable(ButtonType.CFG_BUTTON_TYPE_MITEM, i));
        var dialog = new PtaListBoxDialog(messageType, args, buttonItems, timeout);
        return dialog;
    }

    public static PtaChoiceBoxDialog CreateChoiceBox(TerminalMessageType messageType, string[] args,
      IEnumerable<IButtonSingleTextBindable> items, DialogTimeout timeout = DialogTimeout.Sixty)
    {
      var buttonItems = items.Select(i => new PtaSingleTextButtonBindable(i));
      var dialog = new PtaChoiceBoxDialog(messageType, args, buttonItems, timeout);
      return dialog;
    }
  }
}
