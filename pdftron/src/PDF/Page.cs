/*
 * Page wraps a native page pointer, mp_imp, and passes box, rotation and annotation calls to
 * Pages, converting the enums to ints. Objects it returns carry mp_keep_alive so that the owner of
 * the native data stays alive. Flatten uses GetAnnot, GetAppearance and AnnotRemove to merge
 * annotations into the page content.
 */
using nortezo.PDF;

namespace pdftron.PDF
{
	public partial class Page
	{
		public unsafe bool IsValid() { return mp_imp != null; }

		public unsafe SDF.Obj GetSDFObj() { return new SDF.Obj(mp_imp, mp_keep_alive); }

		/// <summary>The 1-based position of the page in its document.</summary>
		public unsafe int GetIndex() { return Pages.Index(mp_imp); }

		public unsafe Rect GetBox(Box type)
		{
			var r = new Rect();
			Pages.GetBox(mp_imp, (int)type, r.mp_imp);
			return r;
		}

		public unsafe void SetBox(Box type, Rect box) { Pages.SetBox(mp_imp, (int)type, box.mp_imp); }

		public Rect GetMediaBox() { return GetBox(Box.e_media); }
		public Rect GetCropBox() { return GetBox(Box.e_crop); }


		public unsafe Rotate GetRotation() { return (Rotate)Pages.Rotation(mp_imp); }
		public unsafe void SetRotation(Rotate angle) { Pages.SetRotation(mp_imp, (int)angle); }

		public unsafe int GetNumAnnots() { return Pages.NumAnnots(mp_imp); }

		public unsafe Annot GetAnnot(int index)
		{
			nortezo.SDF.Obj* a = Pages.GetAnnot(mp_imp, index);
			return a != null ? new Annot(new SDF.Obj(a, mp_keep_alive)) : null;
		}

		public unsafe void AnnotPushBack(Annot annot) { Pages.AnnotPushBack(mp_imp, annot.mp_imp); }

		public unsafe void AnnotRemove(Annot annot) { Pages.AnnotRemove(mp_imp, annot.mp_imp); }

		/// <summary>Draws the appearances of the page's annotations (only widgets when forms_only) into its content and removes them (links stay, popups go undrawn).</summary>
		internal unsafe void Flatten(bool forms_only)
		{
			// The walk runs from the last index down, so removing annotation i does not shift the
			// indexes still to be visited.
			for (int i = GetNumAnnots() - 1; i >= 0; i--)
			{
				Annot a = GetAnnot(i);
				if (forms_only && a.GetType() != Annot.Type.e_Widget) continue;
				if (a.GetType() == Annot.Type.e_Link) continue;
				SDF.Obj ap = a.GetAppearance();
				// Hidden annotations, popups and annotations without an appearance are removed
				// without being drawn.
				if (ap != null && !a.GetFlag(Annot.Flag.e_hidden) && a.GetType() != Annot.Type.e_Popup) Content.DrawForm(mp_imp, ap.mp_imp, a.GetRect().mp_imp);
				AnnotRemove(a);
			}
		}
	}
}
