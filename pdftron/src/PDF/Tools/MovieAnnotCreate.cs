/*
 * Tool for the movie-attachment mode: GetType reports that mode, and the left-button release
 * override has an empty body.
 */
namespace pdftron.PDF.Tools
{
    public class MovieAnnotCreate : Tool
    {
        public MovieAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_movie_attachment;
        }

        public override void OnLMouseReleased(int x, int y, uint flags)
        {
        }
    }
}
