/*
 * Rect holds two corners in any order, and Width and Height use absolute differences so they are
 * right before Normalize. ColorPt keeps four doubles in a natively allocated block that every Set
 * writes directly.
 */
using System;

namespace pdftron.PDF
{
	public partial class Rect
	{
		public Rect(double x1, double y1, double x2, double y2) : this()
		{
			Set(x1, y1, x2, y2);
		}

		public void Set(double x1, double y1, double x2, double y2)
		{
			this.x1 = x1; this.y1 = y1; this.x2 = x2; this.y2 = y2;
		}

		public double GetX2() { return x2; }
		public double GetY2() { return y2; }
		public void SetX1(double v) { x1 = v; }
		public void SetY1(double v) { y1 = v; }
		public void SetX2(double v) { x2 = v; }
		public void SetY2(double v) { y2 = v; }

		public double Width() { return Math.Abs(x2 - x1); }
		public double Height() { return Math.Abs(y2 - y1); }

		/// <summary>Orders the corners so that x1 &lt;= x2 and y1 &lt;= y2.</summary>
		public void Normalize()
		{
			Set(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
		}

		/// <summary>Sets this to the intersection of rect1 and rect2; false when they do not intersect.</summary>
		public bool IntersectRect(Rect rect1, Rect rect2)
		{
			// Each bound comes from the min or max of both corners, so the inputs need not be
			// normalized. For example, (0,0,10,10) and (15,5,5,20) give x from 5 to 10 and y from
			// 5 to 10.
			double ax1 = Math.Max(Math.Min(rect1.x1, rect1.x2), Math.Min(rect2.x1, rect2.x2));
			double ay1 = Math.Max(Math.Min(rect1.y1, rect1.y2), Math.Min(rect2.y1, rect2.y2));
			double ax2 = Math.Min(Math.Max(rect1.x1, rect1.x2), Math.Max(rect2.x1, rect2.x2));
			double ay2 = Math.Min(Math.Max(rect1.y1, rect1.y2), Math.Max(rect2.y1, rect2.y2));
			// Rects that only touch (ax1 == ax2) still count as intersecting and give a zero-width
			// result.
			if (ax1 > ax2 || ay1 > ay2)
			{
				Set(0, 0, 0, 0);
				return false;
			}
			Set(ax1, ay1, ax2, ay2);
			return true;
		}
	}

	public partial class ColorPt
	{
		public unsafe ColorPt() : this(0, 0, 0, 0) { }

		/// <summary>
		/// The three-component forms set the fourth component to 0.
		/// </summary>
		public ColorPt(double x, double y, double z) : this(x, y, z, 0) { }

		public unsafe ColorPt(double x, double y, double z, double w)
		{
			// 32 bytes holds the four doubles c0 to c3.
			mp_cpt = (nortezo.PDF.ColorPt*)Module1.@new(32u);
			Set(x, y, z, w);
		}

		public void Set(double x, double y, double z) { Set(x, y, z, 0); }

		public unsafe void Set(double x, double y, double z, double w)
		{
			mp_cpt->c0 = x; mp_cpt->c1 = y; mp_cpt->c2 = z; mp_cpt->c3 = w;
		}

		/// <summary>
		/// All four components are copied, including the fourth.
		/// </summary>
		public void Set(ColorPt p) { Set(p.Get(0), p.Get(1), p.Get(2), p.Get(3)); }

		/// <summary>Colour component colorant_index (0 to 3).</summary>
		public unsafe double Get(int colorant_index) { return ((double*)mp_cpt)[colorant_index & 3]; }
	}
}
