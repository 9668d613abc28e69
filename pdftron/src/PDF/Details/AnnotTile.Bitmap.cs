using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace pdftron.PDF.Details
{
    public partial class AnnotTile
    {
        /// <summary>The tile's raw BGRA pixels (Stride bytes a row) as a bitmap; null when there are none.</summary>
        private BitmapSource CreateBitmapSource()
        {
            if (mMemBufferStream == null || Width == 0 || Height == 0 || mMemBufferStream.Length < (long)Stride * Height)
                return null;
            return BitmapSource.Create((int)Width, (int)Height, 96, 96, PixelFormats.Pbgra32, null, mMemBufferStream.ToArray(), (int)Stride);
        }
    }
}
