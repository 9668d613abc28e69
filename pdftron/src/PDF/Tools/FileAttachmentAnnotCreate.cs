/*
 * Tool for the file-attachment mode: GetType reports that mode, and its left-button release
 * override has an empty body, adding nothing.
 */
namespace pdftron.PDF.Tools
{
    public class FileAttachmentAnnotCreate : Tool
    {
        public FileAttachmentAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_file_attachment;
        }

        public override void OnLMouseReleased(int x, int y, uint flags)
        {
        }
    }
}
