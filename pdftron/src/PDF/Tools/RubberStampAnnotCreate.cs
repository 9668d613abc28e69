/*
 * Tool for the stamp-creation mode: GetType reports that mode, and the left-button release
 * override has an empty body, so releases add nothing.
 */
using pdftron.SDF;

namespace pdftron.PDF.Tools
{
    public class RubberStampAnnotCreate : Tool
    {
        public RubberStampAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_stamp_create;
        }

        public override void OnLMouseReleased(int x, int y, uint flags)
        {
        }
    }
}
