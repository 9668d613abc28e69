/*
 * Holds a form field model for binding, with no behaviour of its own.
 */
using DalveRio.Pos.Terminal.UI.Models;

namespace DalveRio.Pos.Terminal.UI.ViewModels
{
    public class FormFieldViewModel
    {
        public FormFieldModel Model { get; set; }
    }
}
