using pdftron.PDF;

internal partial class Module1
{
	/// <summary>A colour point (RGB components 0 to 1) as an opaque WPF colour.</summary>
	internal static System.Windows.Media.Color bfq(ColorPt c)
	{
		return System.Windows.Media.Color.FromRgb((byte)(c.Get(0) * 255 + 0.5), (byte)(c.Get(1) * 255 + 0.5), (byte)(c.Get(2) * 255 + 0.5));
	}

	/// <summary>The name of an annotation's type, e.g. "Square".</summary>
	internal static string bfo(Annot a)
	{
		return a.GetType().ToString().Substring(2);
	}
}
