/*
 * Holds three public static Color fields. They are not readonly, so any assignment changes the
 * color for every reader; the first and third start black.
 */
using System.Drawing;

namespace DalveRio.DomainObjects
{
	public class ColorTypes
	{
		#region Standard CCM Color Types
		// primarily as defined in acrylic style sheet
		public static Color CCMColor1 = Color.Black;
		public static Color CCMColor2 = Color.Blue;
		public static Color CCMColor3 = Color.Black;
		#endregion

		#region Construction
		public ColorTypes() {}
		#endregion
	}
}
