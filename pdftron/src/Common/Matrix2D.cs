namespace pdftron.Common
{
	/// <summary>An affine matrix [a b c d h v]: x' = a*x + c*y + h, y' = b*x + d*y + v.</summary>
	public class Matrix2D
	{
		public double m_a, m_b, m_c, m_d, m_h, m_v;

		public Matrix2D() : this(1, 0, 0, 1, 0, 0) { }

		public Matrix2D(double a, double b, double c, double d, double h, double v)
		{
			m_a = a; m_b = b; m_c = c; m_d = d; m_h = h; m_v = v;
		}
	}
}
