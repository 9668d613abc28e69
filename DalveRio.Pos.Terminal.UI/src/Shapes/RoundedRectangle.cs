using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DalveRio.Pos.Terminal.UI.Shapes
{
    /// <summary>
    /// A rectangle whose four corners may each be rounded with their own radius; the path is
    /// rebuilt from the current values each time GraphicsPath is read, and freed on Dispose.
    /// </summary>
    public class RoundedRectangle : IGraphicsPath, IDisposable
    {
        private GraphicsPath _path;

        public RectangleF Rectangle { get; set; }
        public float TopLeftCornerRadius { get; set; }
        public float TopRightCornerRadius { get; set; }
        public float BottomRightCornerRadius { get; set; }
        public float BottomLeftCornerRadius { get; set; }

        /// <summary>
        /// Sets all four corners to the same radius.
        /// </summary>
        public float CornerRadius
        {
            set { TopLeftCornerRadius = TopRightCornerRadius = BottomRightCornerRadius = BottomLeftCornerRadius = value; }
        }

        public GraphicsPath GraphicsPath
        {
            get
            {
                _path?.Dispose();
                _path = new GraphicsPath();
                RectangleF r = Rectangle;
                AddCorner(r.Right - TopRightCornerRadius * 2, r.Top, TopRightCornerRadius, 270);
                AddCorner(r.Right - BottomRightCornerRadius * 2, r.Bottom - BottomRightCornerRadius * 2, BottomRightCornerRadius, 0);
                AddCorner(r.Left, r.Bottom - BottomLeftCornerRadius * 2, BottomLeftCornerRadius, 90);
                AddCorner(r.Left, r.Top, TopLeftCornerRadius, 180);
                _path.CloseFigure();
                return _path;
            }
        }

        /// <summary>
        /// A quarter arc in the square at (x, y) of side 2 * radius, or the bare corner point when
        /// the radius is 0.
        /// </summary>
        private void AddCorner(float x, float y, float radius, float startAngle)
        {
            if (radius > 0)
                _path.AddArc(x, y, radius * 2, radius * 2, startAngle, 90);
            else
                _path.AddLine(x, y, x, y);
        }

        public void Dispose()
        {
            _path?.Dispose();
            _path = null;
        }
    }
}
