using System;

namespace pdftron {
	namespace PDF
	{

		/// <summary>
		/// With PDF's extensive interactive capabilities,
		/// some applications may find it useful to cause an action to happen
		/// with a response to an event.
		/// 
		/// These action types may be attached to a document using OpenAction,
		/// or to a document outline item using Bookmark, or an annotation.
		/// </summary>
		public partial class Action : IDisposable
		{
			internal unsafe nortezo.PDF.Action* mp_imp;
			internal object mp_keep_alive;

			public enum Type
			{
				/// <summary> Go to a destination in the current document </summary>
				e_GoTo = 0,

				/// <summary> Go to a destination in another document</summary>
				e_GoToR = 1,

				/// <summary> Go to an embedded file</summary>
				e_GoToE = 2,

				/// <summary> Launch an application, usually to open a file</summary>
				e_Launch = 3,

				/// <summary> Begin reading an article thread</summary>
				e_Thread = 4,

				/// <summary> Resolve a uniform resource identifier </summary>
				e_URI = 5,

				/// <summary> Play a sound </summary>
				e_Sound = 6,

				/// <summary> Play a movie</summary>
				e_Movie = 7,

				/// <summary> Set an annotation's Hidden flag </summary>
				e_Hide = 8,

				/// <summary> Execute an action predefined by the viewer application</summary>
				e_Named = 9,

				/// <summary> Send data to a uniform resource locator</summary>
				e_SubmitForm = 10,

				/// <summary> Reset form fields to their default values</summary>
				e_ResetForm = 11,

				/// <summary> Import field values from a file</summary>
				e_ImportData = 12,

				/// <summary> Execute a JavaScript script</summary>
				e_JavaScript = 13,

				/// <summary> a Set the states of optional content groups</summary>
				e_SetOCGState = 14,

				/// <summary> Controls the playing of multimedia content</summary>
				e_Rendition = 15,

				/// <summary> Updates the display of a document, using a transition dictionary</summary>
				e_Trans = 16,

				/// <summary> Set the view of a 3D annotation</summary>
				e_GoTo3DView = 17,

				/// <summary> Execute a RichMedia command</summary>
				e_RichMediaExecute = 18,

				/// <summary> Unknown Action Type</summary>
				e_Unknown = 19
			}

			/// <summary>
			/// Value 12 is not used, so e_embed_form is 13; keep these numbers as they are, because
			/// they are passed on as flag values and are not a dense range.
			/// </summary>
			public enum FormActionFlag
			{
				e_exclude = 0,
				e_include_no_value_fields = 1,
				e_export_format = 2,
				e_get_method = 3,
				e_submit_coordinates = 4,
				e_xfdf = 5,
				e_include_append_saves = 6,
				e_include_annotations = 7,
				e_submit_pdf = 8,
				e_canonical_format = 9,
				e_excl_non_user_annots = 10,
				e_excl_F_key = 11,
				e_embed_form = 13
			};

			/// <summary>
			/// Two nulls are equal and one null never is; only when both are set does it fall
			/// through to Equals, so l.Equals is never called on null.
			/// </summary>
			public static bool operator==(Action l, Action r)
			{
				if(object.ReferenceEquals(l, null) && object.ReferenceEquals(r, null)) {
					return true;
				}
				if(object.ReferenceEquals(l, null) && !object.ReferenceEquals(r, null)) {
					return false;
				}
				if(!object.ReferenceEquals(l, null) && object.ReferenceEquals(r, null)) {
					return false;
				}
				return l.Equals(r);
			}

			/// <summary>
			/// Defined through == so that both operators always agree.
			/// </summary>
			public static bool operator !=(Action l, Action r)
			{
				return !(l == r);
			}

			/// <summary>
			/// Both paths run the same _DisposeAux, so an explicit Dispose and finalization free
			/// the same state.
			/// </summary>
			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					_DisposeAux();
				}
				else
				{
					_DisposeAux();
				}
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

	}
}
