// The clean-up halves that the Dispose code of these classes calls. A wrapper frees only the
// native block it owns (values and iterators it allocated); an object that belongs to its document
// is only let go (pointer and keep-alive cleared).
namespace pdftron
{
	namespace PDF
	{
		public partial class Point { private unsafe void ReleaseNative() { Module1.delete(mp_imp); mp_imp = null; } }
		public partial class QuadPoint { private unsafe void ReleaseNative() { Module1.delete(mp_imp); mp_imp = null; } }
		public partial class Rect { private unsafe void ReleaseNative() { Module1.delete(mp_imp); mp_imp = null; } }
		public partial class ColorPt { private unsafe void evs() { Module1.delete(mp_cpt); mp_cpt = null; } }
		public partial class Date { internal unsafe void _DisposeAux() { Module1.delete(mp_imp); mp_imp = null; } }
		public partial class CharData { private unsafe void ewf() { Module1.delete(mp_imp); mp_imp = null; } }
		public partial class CharIterator { private unsafe void ewh() { Module1.delete(mp_imp); mp_imp = null; } }
		public partial class FontCharCodeIterator { private unsafe void evz() { Module1.delete(mp_imp); mp_imp = null; } }
		public partial class GSChangesIterator { private unsafe void ewj() { Module1.delete(mp_imp); mp_imp = null; } }
		public partial class PageIterator { private unsafe void ReleaseNative() { Module1.delete(mp_imp); mp_imp = null; } }
		public partial class DigitalSignatureFieldIterator { private unsafe void ReleaseNative() { Module1.delete(mp_imp); mp_imp = null; } }
		public partial class Action { internal unsafe void _DisposeAux() { mp_imp = null; mp_keep_alive = null; } }
		public partial class Bookmark { internal unsafe void _DisposeAux() { mp_imp = null; mp_keep_alive = null; } }
		public partial class Destination { internal unsafe void _DisposeAux() { mp_imp = null; mp_keep_alive = null; } }
		public partial class FileSpec { internal unsafe void _DisposeAux() { mp_imp = null; mp_keep_alive = null; } }
		public partial class PatternColor { private unsafe void ewd() { mp_imp = null; mp_keep_alive = null; } }
		public partial class ActionParameter { private unsafe void ReleaseNative() { mp_imp = null; mp_keep_alive = null; } }
		public partial class KeyStrokeEventData { private unsafe void ReleaseNative() { mp_imp = null; } }
		public partial class KeyStrokeActionResult { private unsafe void ReleaseNative() { mp_imp = null; } }
		public partial class ViewChangeCollection { private unsafe void ReleaseNative() { mp_imp = null; } }
		public partial class Field { private unsafe void ReleaseNative() { mp_imp = null; mp_keep_alive = null; } }
		public partial class PDFDocInfo { private unsafe void ReleaseNative() { mp_imp = null; mp_keep_alive = null; } }
		public partial class PageLabel { private unsafe void ReleaseNative() { mp_imp = null; mp_keep_alive = null; } }
		public partial class PDFDocViewPrefs { private unsafe void ReleaseNative() { mp_imp = null; mp_keep_alive = null; } }
		public partial class DigitalSignatureField { private unsafe void ReleaseNative() { mp_imp = null; mp_keep_alive = null; } }
		public partial class Highlights
		{
			/// <summary>
			/// Highlights owns its native block: Destroy hands it to Module1.delete and then nulls
			/// mp_imp, so later code that tests mp_imp sees the wrapper as released and does not
			/// reach the freed memory.
			/// </summary>
			private unsafe void Destroy() { Module1.delete(mp_imp); mp_imp = null; }
			/// <summary>
			/// Destruct only forwards to Destroy, so the release work lives in one place and a
			/// change to how the block is freed needs making only in Destroy.
			/// </summary>
			private void Destruct() { Destroy(); }
		}
		public partial class ContentReplacer
		{
			/// <summary>
			/// ContentReplacer owns the native block behind mp_imp; DestroyNative frees it through
			/// Module1.delete and clears the pointer in the same step, so the field never keeps an
			/// address that has already been handed back.
			/// </summary>
			private unsafe void DestroyNative() { Module1.delete(mp_imp); mp_imp = null; }
			/// <summary>
			/// DestroyManaged has no managed state of its own to drop; it only calls DestroyNative,
			/// so both clean-up paths end in the same single free.
			/// </summary>
			private void DestroyManaged() { DestroyNative(); }
		}
		public partial class Flattener
		{
			/// <summary>
			/// Flattener uses the same pattern as ContentReplacer: the wrapper owns its block,
			/// frees it with Module1.delete and nulls mp_imp straight after.
			/// </summary>
			private unsafe void DestroyNative() { Module1.delete(mp_imp); mp_imp = null; }
			/// <summary>
			/// The managed half adds nothing and calls DestroyNative, so disposing through either
			/// path frees the block the same way.
			/// </summary>
			private void DestroyManaged() { DestroyNative(); }
		}
		public partial class Image2RGB
		{
			/// <summary>
			/// Image2RGB keeps no native block in these fields, so this clean-up half has nothing
			/// to free or clear.
			/// </summary>
			private void _DisposeAux() { }
			/// <summary>
			/// _Destroy routes through _DisposeAux, so disposing an Image2RGB releases nothing in
			/// this code.
			/// </summary>
			private void _Destroy() { _DisposeAux(); }
		}
	}

	namespace FDF
	{
		public partial class FDFField { private unsafe void ReleaseNative() { mp_imp = null; mp_keep_alive = null; } }
		public partial class FDFDoc { private unsafe void ReleaseNative() { mp_doc = null; mp_keep_alive = null; } }
	}

	namespace SDF
	{
		public partial class NameTree { private unsafe void FinalizeNameTree() { Module1.delete(mp_imp); mp_imp = null; } }
		internal partial class NumberTree { private unsafe void nResetImp() { Module1.delete(mp_imp); mp_imp = null; } }
		public partial class NumberTreeIterator { private unsafe void FinalizeIterator() { Module1.delete(mp_imp); mp_imp = null; } }
	}
}
