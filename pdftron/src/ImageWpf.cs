namespace pdftron.PDF
{
    using System.IO;
    using System.Windows.Media.Imaging;

    // The Image.Create overloads that take a WPF BitmapSource. The project file compiles this file
    // last: Mono looks an overload up by walking the methods of its name in order and reading each
    // signature, and a BitmapSource signature cannot be read where WPF is missing, so these must
    // come after every other Create.
    public partial class Image
    {
        public static Image Create(pdftron.SDF.SDFDoc doc, BitmapSource bitmapSource)
        {
            return Create(doc, bitmapSource, null);
        }

        public static Image Create(SDF.SDFDoc doc, BitmapSource bitmapSource, SDF.Obj encoder_hints)
        {
            var enc = new PngBitmapEncoder();
            enc.Frames.Add(BitmapFrame.Create(bitmapSource));
            var ms = new MemoryStream();
            enc.Save(ms);
            ms.Position = 0;
            return Create(doc, ms, encoder_hints);
        }
    }
}
