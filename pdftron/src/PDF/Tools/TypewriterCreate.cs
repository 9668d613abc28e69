/*
 * Runs the free-text creation tool unchanged except that it reports the typewriter mode and
 * answers true when asked IsTypewriter.
 */
namespace pdftron.PDF.Tools
{
    public class TypewriterCreate : FreeTextAnnotCreate
    {
        public TypewriterCreate(PDFViewWPF impl)
            : base(impl)
        {
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_typewriter_create;
        }

        protected override bool IsTypewriter()
        {
            return true;
        }
    }
}
