using System.Drawing;
using System.IO;
using System.Resources;

namespace DalveRio.Pos.Terminal.UI.Properties
{
    /// <summary>
    /// The bitmaps of Resources.resx (kept there as PNG bytes), each read once on first use.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager ResourceManager =
            new ResourceManager("DalveRio.Pos.Terminal.UI.Properties.Resources", typeof(Resources).Assembly);

        private static Bitmap _delete;
        private static Bitmap _search;

        internal static Bitmap delete => _delete ?? (_delete = GetBitmap(nameof(delete)));

        internal static Bitmap search => _search ?? (_search = GetBitmap(nameof(search)));

        private static Bitmap GetBitmap(string name)
        {
            return new Bitmap(new MemoryStream((byte[])ResourceManager.GetObject(name)));
        }
    }
}
