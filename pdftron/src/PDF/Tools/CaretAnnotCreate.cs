/*
 * Tool for the caret-creation mode: GetType reports that mode, and the left-button release
 * override has an empty body.
 */
namespace pdftron.PDF.Tools
{
    public class CaretAnnotCreate : Tool
    {
        public CaretAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_caret_create;
        }

        public override void OnLMouseReleased(int x, int y, uint flags)
        {
        }
    }
}
