/*
 * Subtype wrappers built on Annot's dictionary access. Each Create builds a new indirect
 * dictionary through Annot.CreateDict, or through TextMarkup.CreateMarkup for text markups, which
 * adds one quad, and then wraps it in the subtype class. Line endings and text icons are stored as
 * PDF names taken from per-class tables, and a name's index in its table is cast directly to the
 * matching enum value, so each table's order has to follow its enum. Ink edits rebuild a path
 * array in full.
 */
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
	public partial class Markup
	{
		internal Markup() { }

		/// <summary>The popup of this markup, or null.</summary>
		public Popup GetPopup()
		{
			// A missing Popup entry gives null.
			Obj p = GetSDFObj().FindObj("Popup");
			return p == null ? null : new Popup(p);
		}

		/// <summary>
		/// Stores only this markup's link to the popup; the popup's link back is set separately
		/// with Popup.SetParent.
		/// </summary>
		public void SetPopup(Popup ppup) { GetSDFObj().Put("Popup", ppup.GetSDFObj()); }

		public string GetTitle()
		{
			Obj t = GetSDFObj().FindObj("T");
			// A missing T entry gives an empty string.
			return t == null ? "" : t.GetAsPDFText();
		}
	}

	public partial class Popup
	{
		public static Popup Create(SDFDoc doc, Rect pos) { return new Popup(CreateDict(doc, pos, "Popup")); }

		public bool IsOpen()
		{
			Obj o = GetSDFObj().FindObj("Open");
			// A missing Open entry reads as closed.
			return o != null && o.GetBool();
		}

		public void SetOpen(bool is_open) { GetSDFObj().PutBool("Open", is_open); }

		public Annot GetParent()
		{
			Obj p = GetSDFObj().FindObj("Parent");
			// The parent is returned as a plain Annot, not as its subtype class.
			return p == null ? null : new Annot(p);
		}

		public void SetParent(Annot parent) { GetSDFObj().Put("Parent", parent.GetSDFObj()); }
	}

	public partial class Square
	{
		public Square(Obj d) : base(d) { }
		public static Square Create(SDFDoc doc, Rect pos) { return new Square(CreateDict(doc, pos, "Square")); }
	}

	public partial class Circle
	{
		public Circle(Obj d) : base(d) { }
		public static Circle Create(SDFDoc doc, Rect pos) { return new Circle(CreateDict(doc, pos, "Circle")); }
	}

	public partial class Line
	{
		internal Line() { }
		public Line(Obj d) : base(d) { }

		/// <summary>A line from (pos.x1, pos.y1) to (pos.x2, pos.y2).</summary>
		public static Line Create(SDFDoc doc, Rect pos)
		{
			Line l = new Line(CreateDict(doc, pos, "Line"));
			// L keeps the endpoints in the order given, while Rect was normalised, so a line drawn
			// from upper right to lower left keeps its direction.
			l.GetSDFObj().PutRect("L", pos.x1, pos.y1, pos.x2, pos.y2);
			return l;
		}

		/// <summary>
		/// An ending's index in this table is cast to EndingStyle, so the order must follow that
		/// enum; None sits at index 9.
		/// </summary>
		private static readonly string[] s_endings = { "Square", "Circle", "Diamond", "OpenArrow", "ClosedArrow", "Butt", "ROpenArrow", "RClosedArrow", "Slash", "None" };

		/// <summary>
		/// The end style is the second of the two LE names.
		/// </summary>
		public void SetEndStyle(EndingStyle style) { SetEnding(1, style); }

		public EndingStyle GetEndStyle()
		{
			Obj le = GetSDFObj().FindObj("LE");
			// A missing LE, or one with fewer than two names, gives index 9, which is None; a name
			// not in the table gives e_Unknown.
			int i = le == null || le.Size() < 2 ? 9 : System.Array.IndexOf(s_endings, le.GetAt(1).GetName());
			return i < 0 ? EndingStyle.e_Unknown : (EndingStyle)i;
		}

		private void SetEnding(int at, EndingStyle style)
		{
			Obj le = GetSDFObj().FindObj("LE");
			string[] names = { "None", "None" };
			// The other end's name is kept only when LE has exactly two entries; otherwise both
			// ends start as None.
			if (le != null && le.Size() == 2) { names[0] = le.GetAt(0).GetName(); names[1] = le.GetAt(1).GetName(); }
			// e_Unknown, and anything past it, is written as None. For example, LE [/Circle /None]
			// with SetEndStyle(OpenArrow) becomes [/Circle /OpenArrow].
			names[at] = style < EndingStyle.e_Unknown ? s_endings[(int)style] : "None";
			le = GetSDFObj().PutArray("LE");
			le.PushBackName(names[0]);
			le.PushBackName(names[1]);
		}
	}

	public partial class Ink
	{
		public Ink(Obj d) : base(d) { }
		public static Ink Create(SDFDoc doc, Rect pos) { return new Ink(CreateDict(doc, pos, "Ink")); }

		public int GetPathCount()
		{
			Obj l = GetSDFObj().FindObj("InkList");
			// No InkList means zero paths.
			return l == null ? 0 : l.Size();
		}

		/// <summary>Sets point point_index of path path_index, adding paths and points as needed.</summary>
		public void SetPoint(int path_index, int point_index, Point pt)
		{
			// Creates InkList when it is missing; the loop after it appends empty paths until
			// path_index exists.
			Obj list = GetSDFObj().FindObj("InkList") ?? GetSDFObj().PutArray("InkList");
			while (list.Size() <= path_index) list.PushBackArray();
			Obj path = list.GetAt(path_index);
			while (path.Size() < 2 * point_index + 2) path.PushBackNumber(0);
			// The path is copied, edited and then written back in full. For example, an empty path
			// with point_index 2 is padded to six zeros, and slots 4 and 5 then receive the point.
			double[] v = new double[path.Size()];
			for (int i = 0; i < v.Length; i++) v[i] = path.GetAt(i).GetNumber();
			v[2 * point_index] = pt.x;
			v[2 * point_index + 1] = pt.y;
			while (path.Size() > 0) path.EraseAt(0);
			foreach (double d in v) path.PushBackNumber(d);
		}
	}

	public partial class Text
	{
		public Text(Obj d) : base(d) { }
		public static Text Create(SDFDoc doc, Rect pos) { return new Text(CreateDict(doc, pos, "Text")); }

		private static readonly string[] s_icons = { "Comment", "Key", "Help", "NewParagraph", "Paragraph", "Insert", "Note" };

		/// <summary>
		/// e_Unknown, and anything past it, is stored as Note.
		/// </summary>
		public void SetIcon(Icon icon) { GetSDFObj().PutName("Name", icon < Icon.e_Unknown ? s_icons[(int)icon] : "Note"); }

		public Icon GetIcon()
		{
			Obj n = GetSDFObj().FindObj("Name");
			// A missing Name gives index 6, which is Note, the default icon; an unknown name gives
			// e_Unknown.
			int i = n == null ? 6 : System.Array.IndexOf(s_icons, n.GetName());
			return i < 0 ? Icon.e_Unknown : (Icon)i;
		}
	}

	public partial class TextMarkup
	{
		internal TextMarkup() { }
		public TextMarkup(Obj d) : base(d) { }

		/// <summary>A text markup of the given subtype covering pos with one quad.</summary>
		internal static Obj CreateMarkup(SDFDoc doc, Rect pos, string subtype)
		{
			Obj d = CreateDict(doc, pos, subtype);
			Rect r = new Rect(pos.x1, pos.y1, pos.x2, pos.y2);
			r.Normalize();
			Obj q = d.PutArray("QuadPoints");
			// The quad is written as upper-left, upper-right, lower-left, lower-right. For
			// example, pos (10,20,110,40) gives [10 40 110 40 10 20 110 20].
			foreach (double v in new[] { r.x1, r.y2, r.x2, r.y2, r.x1, r.y1, r.x2, r.y1 }) q.PushBackNumber(v);
			return d;
		}
	}

	public partial class Highlight
	{
		public Highlight(Obj d) : base(d) { }
		public static Highlight Create(SDFDoc doc, Rect pos) { return new Highlight(CreateMarkup(doc, pos, "Highlight")); }
	}

	public partial class Underline
	{
		public Underline(Obj d) : base(d) { }
		public static Underline Create(SDFDoc doc, Rect pos) { return new Underline(CreateMarkup(doc, pos, "Underline")); }
	}

	public partial class StrikeOut
	{
		public StrikeOut(Obj d) : base(d) { }
		public static StrikeOut Create(SDFDoc doc, Rect pos) { return new StrikeOut(CreateMarkup(doc, pos, "StrikeOut")); }
	}

	public partial class Widget
	{
		internal Widget() { }
	}
}
