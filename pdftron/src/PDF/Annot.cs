/*
 * Reads and writes annotation dictionaries. An Annot holds a dictionary pointer and its
 * keep-alive, and the accessors wrap them in an Obj through GetSDFObj to find, put or erase keys
 * such as Rect, F, Contents, M, C, AP and AS. CreateDict is the shared factory that the subtype
 * classes use to build a new annotation. Resize reads the current Rect, derives scale factors,
 * rewrites each geometry array through Scale, and only then stores the new Rect. Date splits a PDF
 * date string into fixed-width numeric fields through Part, which yields 0 for any field that is
 * missing or not a number.
 */
using System;
using pdftron.SDF;

namespace pdftron.PDF
{
	public partial class Annot
	{
		/// <summary>
		/// GetType casts a name's index in this table straight to Type, so the order must match the
		/// Type enum; a subtype that is not listed comes back as e_Unknown.
		/// </summary>
		private static readonly string[] s_subtypes = {
			"Text", "Link", "FreeText", "Line", "Square", "Circle", "Polygon", "PolyLine", "Highlight", "Underline",
			"Squiggly", "StrikeOut", "Stamp", "Caret", "Ink", "Popup", "FileAttachment", "Sound", "Movie", "Widget",
			"Screen", "PrinterMark", "TrapNet", "Watermark", "3D", "Redact", "Projection", "RichMedia" };

		/// <summary>
		/// The copy shares the other wrapper's dictionary pointer and keep-alive rather than making
		/// a new dictionary, so edits through either wrapper land in the same entries, and Equals
		/// reports the two as equal.
		/// </summary>
		public unsafe Annot(Annot ann)
		{
			mp_imp = ann.mp_imp;
			mp_keep_alive = ann.mp_keep_alive;
		}

		/// <summary>
		/// Wraps an existing dictionary without copying it and carries its keep-alive across
		/// together with the pointer.
		/// </summary>
		public unsafe Annot(Obj d)
		{
			mp_imp = d.mp_imp;
			mp_keep_alive = d.mp_keep_alive;
		}

		/// <summary>A new annotation dictionary of the given subtype, indirect in doc, with its rectangle.</summary>
		internal static Obj CreateDict(SDFDoc doc, Rect pos, string subtype)
		{
			Obj d = doc.CreateIndirectDict();
			d.PutName("Type", "Annot");
			d.PutName("Subtype", subtype);
			// The rectangle is stored normalised, with the lower-left corner first. For example,
			// pos (100,50,20,10) is written as [20 10 100 50].
			d.PutRect("Rect", Math.Min(pos.x1, pos.x2), Math.Min(pos.y1, pos.y2), Math.Max(pos.x1, pos.x2), Math.Max(pos.y1, pos.y2));
			return d;
		}

		/// <summary>
		/// False once _DisposeAux has nulled the pointer, or when the wrapper was built from a null
		/// pointer.
		/// </summary>
		public unsafe bool IsValid() { return mp_imp != null; }

		/// <summary>
		/// Each call builds a fresh Obj around the same pointer, so callers should not compare
		/// these wrappers by reference.
		/// </summary>
		public unsafe Obj GetSDFObj() { return new Obj(mp_imp, mp_keep_alive); }

		/// <summary>
		/// The 'new' keyword hides object.GetType only when the call is made through an Annot-typed
		/// reference; a call through an object reference still returns the CLR type.
		/// </summary>
		public new Type GetType()
		{
			Obj st = GetSDFObj().FindObj("Subtype");
			// A missing Subtype gives -1, which becomes e_Unknown.
			int i = st == null ? -1 : Array.IndexOf(s_subtypes, st.GetName());
			return i < 0 ? Type.e_Unknown : (Type)i;
		}

		/// <summary>The annotation rectangle, in page space.</summary>
		public Rect GetRect()
		{
			Obj r = GetSDFObj().FindObj("Rect");
			// A missing Rect, or one with fewer than four numbers, gives a default Rect instead of
			// throwing.
			if (r == null || r.Size() < 4) return new Rect();
			// The four numbers are returned as stored, without normalising.
			return new Rect(r.GetAt(0).GetNumber(), r.GetAt(1).GetNumber(), r.GetAt(2).GetNumber(), r.GetAt(3).GetNumber());
		}

		public void SetRect(Rect pos)
		{
			GetSDFObj().PutRect("Rect", Math.Min(pos.x1, pos.x2), Math.Min(pos.y1, pos.y2), Math.Max(pos.x1, pos.x2), Math.Max(pos.y1, pos.y2));
		}

		/// <summary>Moves the annotation to newrect, scaling its geometry (line ends, ink paths, quads, vertices) with it.</summary>
		public void Resize(Rect newrect)
		{
			Rect old = GetRect();
			Rect n = new Rect(newrect.x1, newrect.y1, newrect.x2, newrect.y2);
			n.Normalize();
			// An old width or height of 0 keeps a scale factor of 1, which avoids a division by
			// zero. For example, an old width of 100 and a new width of 200 give sx = 2.
			double sx = old.Width() > 0 ? n.Width() / old.Width() : 1, sy = old.Height() > 0 ? n.Height() / old.Height() : 1;
			// L, QuadPoints and Vertices are flat x,y arrays; InkList is an array of such arrays,
			// so each of its paths is scaled on its own.
			foreach (string key in new[] { "L", "QuadPoints", "Vertices", "InkList" })
			{
				Obj a = GetSDFObj().FindObj(key);
				if (a == null) continue;
				if (key == "InkList") for (int i = 0; i < a.Size(); i++) Scale(a.GetAt(i), old, n, sx, sy);
				else Scale(a, old, n, sx, sy);
			}
			// The new Rect is written last because every Scale call above still needs the old
			// rectangle's origin.
			SetRect(n);
		}

		/// <summary>
		/// Maps each x,y pair from the old rectangle into the new one. With old origin (10,10), new
		/// origin (20,20), sx 2 and sy 1, the point (50,30) becomes (100,40).
		/// </summary>
		private static void Scale(Obj pts, Rect old, Rect n, double sx, double sy)
		{
			// The numbers are copied out first because the array is emptied before it is refilled.
			double[] v = new double[pts.Size()];
			for (int i = 0; i < v.Length; i++) v[i] = pts.GetAt(i).GetNumber();
			while (pts.Size() > 0) pts.EraseAt(0);
			// The loop consumes the numbers in pairs, so an odd trailing number is dropped.
			for (int i = 0; i + 1 < v.Length; i += 2)
			{
				pts.PushBackNumber(n.x1 + (v[i] - old.x1) * sx);
				pts.PushBackNumber(n.y1 + (v[i + 1] - old.y1) * sy);
			}
		}

		public bool GetFlag(Flag flag)
		{
			Obj f = GetSDFObj().FindObj("F");
			// The Flag value is used as a bit position in /F. For example, with F = 6, flag 1
			// tests (6 >> 1) & 1 = 1, so the result is true. A missing F gives false.
			return f != null && (((int)f.GetNumber() >> (int)flag) & 1) != 0;
		}

		public string GetContents()
		{
			Obj c = GetSDFObj().FindObj("Contents");
			// A missing Contents entry gives an empty string instead of null.
			return c == null ? "" : c.GetAsPDFText();
		}

		public void SetContents(string contents) { GetSDFObj().PutText("Contents", contents); }

		/// <summary>The modification date (/M).</summary>
		public Date GetDate()
		{
			Obj m = GetSDFObj().FindObj("M");
			// A missing M entry passes null to Date, which then leaves every field at 0.
			return new Date(m == null ? null : m.GetAsPDFText());
		}

		/// <summary>
		/// Writes three components, the RGB case.
		/// </summary>
		public void SetColor(ColorPt c) { SetColor(c, 3); }

		/// <summary>Sets /C with comp_num components (0 removes the colour).</summary>
		public void SetColor(ColorPt c, int comp_num)
		{
			if (comp_num == 0)
			{
				GetSDFObj().Erase("C");
				return;
			}
			// PutArray replaces any existing /C entry, and then the first comp_num components of c
			// are appended.
			Obj a = GetSDFObj().PutArray("C");
			for (int i = 0; i < comp_num; i++) a.PushBackNumber(c.Get(i));
		}

		/// <summary>/C as RGB (grey and CMYK are converted); black when there is none.</summary>
		public ColorPt GetColorAsRGB()
		{
			Obj c = GetSDFObj().FindObj("C");
			int n = c == null ? 0 : c.Size();
			// A single component is grey, copied into all three channels.
			if (n == 1) { double g = c.GetAt(0).GetNumber(); return new ColorPt(g, g, g); }
			if (n == 3) return new ColorPt(c.GetAt(0).GetNumber(), c.GetAt(1).GetNumber(), c.GetAt(2).GetNumber());
			if (n == 4)
			{
				double k = c.GetAt(3).GetNumber();
				// CMYK is converted as (1 - component) * (1 - K). For example, C 0, M 1, Y 1, K 0
				// gives (1, 0, 0), which is red.
				return new ColorPt((1 - c.GetAt(0).GetNumber()) * (1 - k), (1 - c.GetAt(1).GetNumber()) * (1 - k), (1 - c.GetAt(2).GetNumber()) * (1 - k));
			}
			return new ColorPt();
		}

		/// <summary>
		/// Rollover maps to R and down maps to D; every other state falls back to the normal
		/// appearance, N.
		/// </summary>
		private static string StateKey(AnnotationState s) { return s == AnnotationState.e_rollover ? "R" : s == AnnotationState.e_down ? "D" : "N"; }

		/// <summary>The appearance stream for the state (app_state names a sub-appearance; null takes /AS).</summary>
		public Obj GetAppearance(AnnotationState annot_state, string app_state)
		{
			Obj ap = GetSDFObj().FindObj("AP");
			// The state's entry is either a stream used directly or a dictionary of named
			// sub-appearances.
			Obj s = ap == null ? null : ap.FindObj(StateKey(annot_state));
			// A direct stream is returned whatever app_state says.
			if (s == null || s.IsStream()) return s;
			if (app_state == null)
			{
				Obj cur = GetSDFObj().FindObj("AS");
				// Without an explicit name, the current /AS name chooses the sub-appearance; with
				// no /AS either, the result is null.
				app_state = cur == null ? null : cur.GetName();
			}
			return app_state == null ? null : s.FindObj(app_state);
		}

		public void SetAppearance(Obj app_stream, AnnotationState annot_state, string app_state)
		{
			// Creates /AP when it is missing, so a first appearance can be set on a bare
			// annotation.
			Obj ap = GetSDFObj().FindObj("AP") ?? GetSDFObj().PutDict("AP");
			if (app_state == null)
			{
				// With no sub-name, the stream replaces whatever the state held, including a whole
				// dictionary of sub-appearances.
				ap.Put(StateKey(annot_state), app_stream);
				return;
			}
			Obj s = ap.FindObj(StateKey(annot_state));
			// A direct stream under this state is replaced by a fresh dictionary, which drops that
			// stream.
			if (s == null || s.IsStream()) s = ap.PutDict(StateKey(annot_state));
			s.Put(app_state, app_stream);
		}

		public void RemoveAppearance(AnnotationState annot_state, string app_state)
		{
			Obj ap = GetSDFObj().FindObj("AP");
			if (ap == null) return;
			Obj s = ap.FindObj(StateKey(annot_state));
			// With no sub-name, or when the entry is a stream, the whole state entry is erased;
			// otherwise only the named sub-appearance is removed.
			if (app_state == null || s == null || s.IsStream()) ap.Erase(StateKey(annot_state));
			else s.Erase(app_state);
		}

		/// <summary>Rebuilds the normal appearance from the annotation's entries.</summary>
		public unsafe void RefreshAppearance() { nortezo.PDF.Appearance.Refresh(mp_imp); }

		/// <summary>Two annotations are equal when they share the same dictionary.</summary>
		public override unsafe bool Equals(object o)
		{
			Annot other = o as Annot;
			// Compares the raw dictionary pointers, so wrappers built separately around the same
			// dictionary are equal.
			return other != null && other.mp_imp == mp_imp;
		}

		/// <summary>
		/// The hash comes from the same pointer, which keeps it consistent with Equals.
		/// </summary>
		public override unsafe int GetHashCode() { return ((IntPtr)mp_imp).GetHashCode(); }

		internal unsafe void _DisposeAux()
		{
			// After this, IsValid returns false for the wrapper.
			mp_imp = null;
			mp_keep_alive = null;
		}

		internal void Destroy() { _DisposeAux(); }
	}

	public partial class Date
	{
		/// <summary>A date read from a PDF date string (D:YYYYMMDDHHmmSSOHH'mm); all zero when there is none.</summary>
		public unsafe Date(string pdf_date)
		{
			// Allocates the native block that the fields below fill in; _DisposeAux in
			// NativeRelease frees it.
			mp_imp = (nortezo.PDF.Date*)Module1.@new(16u);
			// Strips an optional D: prefix. Null becomes an empty string, so every Part call
			// returns 0.
			string s = pdf_date == null ? "" : pdf_date.StartsWith("D:") ? pdf_date.Substring(2) : pdf_date;
			// The fields sit at fixed offsets: year at 0 to 3, then month, day, hour, minute and
			// second in two-digit slots starting at 4.
			year = (short)Part(s, 0, 4);
			month = (byte)Part(s, 4, 2); day = (byte)Part(s, 6, 2); hour = (byte)Part(s, 8, 2);
			minute = (byte)Part(s, 10, 2); second = (byte)Part(s, 12, 2);
			// The character at 14 is stored as the time-zone sign. Its hours come from 15 and 16,
			// and its minutes from 18 and 19, skipping the separator at 17.
			if (s.Length > 14) { UT = (byte)s[14]; UT_hour = (byte)Part(s, 15, 2); UT_minutes = (byte)Part(s, 18, 2); }
		}

		private static int Part(string s, int at, int len)
		{
			int v;
			// Returns 0 when the slot runs past the end or does not parse. For example, Part("12",
			// 0, 4) gives 0 because the string is too short.
			return s.Length >= at + len && int.TryParse(s.Substring(at, len), out v) ? v : 0;
		}
	}
}
