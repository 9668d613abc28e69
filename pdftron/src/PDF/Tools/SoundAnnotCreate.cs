/*
 * Tool for the sound-attachment mode: GetType reports that mode, and the left-button release
 * override has an empty body.
 */
namespace pdftron.PDF.Tools
{
    public class SoundAnnotCreate : Tool
    {
        public SoundAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_sound_attachment;
        }

        public override void OnLMouseReleased(int x, int y, uint flags)
        {
        }
    }
}
