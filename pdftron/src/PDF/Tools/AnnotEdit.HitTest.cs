using System;
using System.Windows.Controls;

namespace pdftron.PDF.Tools
{
	public partial class AnnotEdit
	{
		public partial class SelectionHelper
		{
			private const double c_grip = 5;

			/// <summary>
			/// What a press at screen point (x, y) does to the outline: a corner or an edge (within a
			/// few pixels) resizes, inside moves, outside does nothing.
			/// </summary>
			public action HitTest(double x, double y)
			{
				m_view.ConvScreenPtToWPFCanvasPt(ref x, ref y);
				double l = Canvas.GetLeft(m_rect), t = Canvas.GetTop(m_rect);
				double r = l + m_rect.Width, b = t + m_rect.Height;
				if (x < l - c_grip || x > r + c_grip || y < t - c_grip || y > b + c_grip)
					return action.e_none;
				bool left = Math.Abs(x - l) <= c_grip, right = Math.Abs(x - r) <= c_grip;
				bool top = Math.Abs(y - t) <= c_grip, bottom = Math.Abs(y - b) <= c_grip;
				if (top && left) return action.e_topleft;
				if (top && right) return action.e_topright;
				if (bottom && left) return action.e_bottomleft;
				if (bottom && right) return action.e_bottomright;
				if (left) return action.e_left;
				if (right) return action.e_right;
				if (top) return action.e_top;
				if (bottom) return action.e_bottom;
				return action.e_moving;
			}
		}
	}
}
