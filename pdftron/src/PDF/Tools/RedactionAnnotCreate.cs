/*
 * Tool for the redaction-creation mode: GetType reports that mode, while its mouse-move and
 * left-button release overrides both have empty bodies, so neither draws nor adds anything.
 */
namespace pdftron.PDF.Tools
{
    public class RedactionAnnotCreate : Tool
    {
        public RedactionAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_redaction_create;
        }

        public override void OnMouseMove(int x, int y, uint flags)
        {
        }

        public override void OnLMouseReleased(int x, int y, uint flags)
        {
        }
    }
}
