using DalveRio.Internationalization;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts
{
    /// <summary>
    /// The translated texts of DalveRio.Internationalization, served to the receipts by text id.
    /// </summary>
    public class TerminalIntlText : GenericIntlTextProvider, ITerminalIntlText
    {
        string ITerminalIntlText.GetText(int intlTextId, string language)
        {
            return GetText(language, intlTextId);
        }
    }
}
