using System;

namespace pdftron
{
	namespace PDF
	{
		/// <summary>
		/// 
		/// Annot is the base class should be used to wrap all annotations.
		/// An Annot instance is just like any other dictionaty Obj.
		/// The Obj of this dictionary can be accessed using the GetSDFObj() method.
		/// 
		/// </summary>
		public partial class Annot : IDisposable
		{
			/// <summary>
			/// The annotation is held as a pointer to its native dictionary object, not as a
			/// separate annotation type.
			/// </summary>
			internal unsafe nortezo.SDF.Obj* mp_imp;
			internal object mp_keep_alive;

			/// <summary>
			/// Starts with a null pointer; a derived class or a later call must attach a dictionary
			/// before the annotation is used.
			/// </summary>
			internal unsafe Annot()
			{
				this.mp_imp = (nortezo.SDF.Obj*)0;
			}

			/// <summary>
			/// e_Unknown is the last value, 28; a new type added before it would shift that number.
			/// </summary>
			public enum Type
			{
				e_Text = 0,
				e_Link = 1,
				e_FreeText = 2,
				e_Line = 3,
				e_Square = 4,
				e_Circle = 5,
				e_Polygon = 6,
				e_Polyline = 7,
				e_Highlight = 8,
				e_Underline = 9,
				e_Squiggly = 10,
				e_StrikeOut = 11,
				e_Stamp = 12,
				e_Caret = 13,
				e_Ink = 14,
				e_Popup = 15,
				e_FileAttachment = 16,
				e_Sound = 17,
				e_Movie = 18,
				e_Widget = 19,
				e_Screen = 20,
				e_PrinterMark = 21,
				e_TrapNet = 22,
				e_Watermark = 23,
				e_3D = 24,
				e_Redact = 25,
				e_Projection = 26,
				e_RichMedia = 27,
				e_Unknown = 28
			};

			/// <summary>
			/// Values are consecutive indices 0 to 9, not bit masks, so do not OR them together.
			/// </summary>
			public enum Flag
			{
				e_invisible		= 0,
				e_hidden			= 1,
				e_print			= 2,
				e_no_zoom		= 3,
				e_no_rotate		= 4,
				e_no_view		= 5,
				e_read_only		= 6,
				e_locked			= 7,
				e_toggle_no_view = 8,
				e_locked_contents = 9
			};

			/// <summary>
			/// Annotation state
			/// </summary>
			public enum AnnotationState
			{
				e_normal   = 0, // When the mouse is not hovering over the annotation
				e_rollover = 1, // When the mouse is hovering over the annotation
				e_down     = 2  // When the mouse is pressing down while hovering over the annotation
			};

			public enum EventType
			{
				/// <summary>
				/// Annotation 'Activate' event (e.g. when link is clicked).
				/// </summary>
				e_action_trigger_activate		= 0,
				/// <summary>
				/// Annotation 'Enter' event (e.g. when the cursor enters the link rectangle).
				/// </summary>
				e_action_trigger_annot_enter	= 1,
				/// <summary>
				/// Annotation 'Exit' event  (e.g. when the cursor exits the link rectangle).
				/// </summary>
				e_action_trigger_annot_exit		= 2,
				/// <summary>
				/// Annotation 'Down' event (e.g. value of a check box actually changes).
				/// </summary>
				e_action_trigger_annot_down		= 3,
				/// <summary>
				/// Annotation 'Up' event.
				/// </summary>
				e_action_trigger_annot_up		= 4,
				e_action_trigger_annot_focus	= 5,
				e_action_trigger_annot_blur		= 6,
				/// <summary>
				/// Page Open event.
				/// </summary>
				e_action_trigger_annot_page_open	= 7,
				/// <summary>
				/// Page Close event.
				/// </summary>
				e_action_trigger_annot_page_close	= 8,
				/// <summary>
				/// Page Visible event.
				/// </summary>
				e_action_trigger_annot_page_visible	= 9,
				/// <summary>
				/// Page Invisible event.
				/// NOTE: For Links, Invisible (obscured by other windows) is not supported by PDF.
				/// Whenever an attached link becomes invisible for any reason, the link trigger event
				/// is automatically 'cancled'
				/// </summary>
				e_action_trigger_annot_page_invisible = 10
			};

			/// <summary>
			/// Holds only plain values and frees no native memory, so it needs no Dispose.
			/// </summary>
			public class BorderStyle
			{
				public enum Style
				{
					e_solid		= 0,	// A solid rectangle surrounding the annotation
					e_dashed	= 1,	// A dashed rectangle surrounding the annotation
					e_beveled	= 2,	// A simulated embossed rectangle that appears to be raised above the surface of the page
					e_inset		= 3,	// A simulated engraved rectangle that appears to be recessed below the surface of the page
					e_underline	= 4		// A single line along the bottom of the annotation rectangle
				};

				/// <summary>
				/// The dash array is stored as given, not copied, so later changes made by the
				/// caller show through dash.
				/// </summary>
				public BorderStyle(Style s,
									double b_width,
									double b_hr,
									double b_vr,
									double[] dash_array) {
					_hr = b_hr;
					_vr = b_vr;
					_width = b_width;
					_dash = dash_array;
					_s = s;
				}

				/// <summary>
				/// With no dash array given, _dash is null, which means a solid line.
				/// </summary>
				public BorderStyle(Style s,
									double b_width,
									double b_hr,
									double b_vr) {
					_hr = b_hr;
					_vr = b_vr;
					_width = b_width;
					_dash = null;
					_s = s;
				}

				/// <summary>
				/// Corner radii are set to 0, which gives square corners.
				/// </summary>
				public BorderStyle(Style s,
									double b_width) {
					_hr = 0;
					_vr = 0;
					_width = b_width;
					_dash = null;
					_s = s;
				}

				public Style border_style {set{_s=value;} get{return _s;}}
				public double hr {set{_hr=value;} get{return _hr;}}
				public double vr {set{_vr=value;} get{return _vr;}}
				public double width {set{_width=value;} get{return _width;}}
				public double[] dash {set{_dash=value;} get{return _dash;}}

				internal double _hr;		// The horizontal corner radius in points, The default value of 0
											// results in a rectangle with square corners.
				internal double _vr;		// The vertical corner rad in points, The default value of 0
											// results in a rectangle with square corners.
				internal double _width;		// The border width in points, the default 0
				internal double [] _dash;	// An array of numbers specifying the line dash pattern in points.
				internal Style _s; // The border primary style
			};

			/// <summary>
			/// Two nulls are equal and one null never is; only when both are set does it fall
			/// through to Equals, so l.Equals is never called on null.
			/// </summary>
			public static bool operator==(Annot l, Annot r)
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
			public static bool operator !=(Annot l, Annot r)
			{
				return !(l == r);
			}

			/// <summary>
			/// The overloads below pass null as the last argument, and those without a state use
			/// e_normal.
			/// </summary>
			public SDF.Obj GetAppearance(AnnotationState annot_state) 
			{  
				return GetAppearance(annot_state, null);
			}

			public SDF.Obj GetAppearance() 
			{  
				return GetAppearance(AnnotationState.e_normal, null);
			}

			public void SetAppearance(SDF.Obj app_stream, AnnotationState annot_state)
			{
				SetAppearance(app_stream, annot_state, null);
			}

			public void SetAppearance(SDF.Obj app_stream)
			{
				SetAppearance(app_stream, AnnotationState.e_normal, null);
			}

			public void RemoveAppearance(AnnotationState annot_state)
			{
				RemoveAppearance(annot_state, null);
			}

			public void RemoveAppearance()
			{
				RemoveAppearance(AnnotationState.e_normal, null);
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

	namespace PDF
	{
		namespace Annots
		{
			/// <summary>
			///
			/// The Popup class represents annotations of type 'Popup.' Popup annotations
			/// represent an text popup window for entering annotation text. A popup
			/// window typically displays either the text from a single annotation or
			/// the document or page description from a multi-selection list, depending
			/// on the application.
			/// 
			/// Popup window has get/set methods for its Open flag, Parent, and Rect.
			/// The parent is the annotation with which the popup window is associated.
			/// If this entry is not present the application should use the location
			/// of the popup annotation itself, as specified by its Rect entry.
			///
			/// </summary>
			public partial class Popup : Annot
			{
				/// <summary>
				/// Frees this class's state first, then always calls the base in finally, even if
				/// the first step throws.
				/// </summary>
				protected override void Dispose(bool disposing)
				{
					if (disposing)
					{
						try
						{
							_DisposeAux();
						}
						finally
						{
							base.Dispose(true);
						}
					}
					else {
						try
						{
							_DisposeAux();
						}
						finally
						{
							base.Dispose(false);
						}
					}
				}

				/// <summary>
				/// Wraps the dictionary of an existing annotation through the Annot base
				/// constructor.
				/// </summary>
				public Popup(Annot ann) : base(ann) { }
				public Popup(SDF.Obj d) : base(d) { }
			}

			/// <summary>
			///
			/// Markup annotations is a category of annotations that allow for additional behavior:
			/// 1. Markup annotations can have a "border" effect applied to its shape. E.g. Square and Circle annotations can be configured
			/// to a "cloudy" appearance by setting their IC Entries (Interior color) and BS Entries (border style) accordingly.
			/// SetBorderEffect() is an API that consolidates this functionality and is applicable to Square, Circle, Ink, FreeText,
			/// FreeHighlighter, FreeRedaction.
			/// 2. Markup annotations have popup window support to allow users enter comment.
			///
			/// </summary>
			public partial class Markup : Annot
			{
				/// <summary>
				/// Frees this class's state first, then always calls the base in finally, even if
				/// the first step throws.
				/// </summary>
				protected override void Dispose(bool disposing)
				{
					if (disposing)
					{
						try
						{
							_DisposeAux();
						}
						finally
						{
							base.Dispose(true);
						}
					}
					else {
						try
						{
							_DisposeAux();
						}
						finally
						{
							base.Dispose(false);
						}
					}
				}

				public Markup(Annot ann) : base(ann) { }
				public Markup(SDF.Obj d) : base(d) { }

				/// <summary>
				/// e_Cloudy relies on the interior color when one is present.
				/// </summary>
				public enum BorderEffect
				{
					e_None = 0,	// No special effect
					e_Cloudy = 1 // A cloudy border should be applied to the annotation, based on the annotation’s Interior color, if any
				};
			}
			/// <summary>
			///
			/// Text Markup annotations appear as highlights, underlines, strike-throughs, or squiggles in a document and are associated with the
			/// text on certain parts of a document.
			/// Test Markup annotations can have a Quad Points array that allows the annotation to be associated with multiple areas of a implementation.
			/// If a text markup covers only one area, then a Rect array needs to be presented; if it covers more than one areas, then a QuadPoints needs
			/// to be present, and the rect contains the boundareis of all the Quad Points.
			/// </summary>
			public partial class TextMarkup : Markup
			{
				/// <summary>
				/// Builds from the dictionary of the given annotation through the Markup base
				/// constructor.
				/// </summary>
				internal TextMarkup(Annot ann) : base(ann.GetSDFObj()) { }
				/// <summary>
				/// Frees this class's state first, then always calls the Markup base in finally.
				/// </summary>
				protected override void Dispose(bool disposing)
				{
					if (disposing)
					{
						try
						{
							_DisposeAux();
						}
						finally
						{
							base.Dispose(true);
						}
					}
					else {
						try
						{
							_DisposeAux();
						}
						finally
						{
							base.Dispose(false);
						}
					}
				}
			}

			public partial class Line : Markup
			{
				/// <summary>
				/// e_None is 9, not 0; e_Unknown at 10 is the last value.
				/// </summary>
				public enum EndingStyle
				{
					e_Square = 0,
					e_Circle = 1,
					e_Diamond = 2,
					e_OpenArrow = 3,
					e_ClosedArrow = 4,
					e_Butt = 5,
					e_ROpenArrow = 6,
					e_RClosedArrow = 7,
					e_Slash = 8,
					e_None = 9,
					e_Unknown = 10
				};

				/// <summary>
				/// e_null, value 2, marks a line with neither intent.
				/// </summary>
				public enum IntentType
				{
					e_LineArrow = 0,
					e_LineDimension = 1,
					e_null = 2
				};

				public enum CapPos
				{
					e_Inline = 0,
					e_Top = 1
				};

				/// <summary>
				/// Frees this class's state first, then always calls the Markup base in finally.
				/// </summary>
				protected override void Dispose(bool disposing)
				{
					if (disposing)
					{
						try
						{
							_DisposeAux();
						}
						finally
						{
							base.Dispose(true);
						}
					}
					else {
						try
						{
							_DisposeAux();
						}
						finally
						{
							base.Dispose(false);
						}
					}
				}
			}

			public partial class Caret : Markup
			{
				/// <summary>
				/// Frees this class's state first, then always calls the Markup base in finally.
				/// </summary>
				protected override void Dispose(bool disposing)
				{
					if (disposing)
					{
						try
						{
							_DisposeAux();
						}
						finally
						{
							base.Dispose(true);
						}
					}
					else {
						try
						{
							_DisposeAux();
						}
						finally
						{
							base.Dispose(false);
						}
					}
				}
			}

			public partial class Circle : Markup
			{
				/// <summary>
				/// Frees this class's state first, then always calls the Markup base in finally.
				/// </summary>
				protected override void Dispose(bool disposing)
				{
					if (disposing)
					{
						try
						{
							_DisposeAux();
						}
						finally
						{
							base.Dispose(true);
						}
					}
					else {
						try
						{
							_DisposeAux();
						}
						finally
						{
							base.Dispose(false);
						}
					}
				}
			}
		}
	}
}
