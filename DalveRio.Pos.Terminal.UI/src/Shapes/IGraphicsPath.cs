/*
 * Internal interface for objects that expose a System.Drawing.Drawing2D GraphicsPath.
 */
using System.Drawing.Drawing2D;

namespace DalveRio.Pos.Terminal.UI.Shapes
{
    interface IGraphicsPath
    {
        GraphicsPath GraphicsPath { get; }
    }
}
