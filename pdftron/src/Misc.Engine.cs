/*
 * Builds PDF file specifications in a document's object tree, reads back their path and embedded
 * bytes, gathers page annotations into a new FDF document, and brackets GDI+ drawing on a page. A
 * FileSpec wraps the same native object as its indirect dictionary, so equality and hashing follow
 * that pointer. An FDFDoc shares the native pointer of the SDF document it creates and keeps that
 * document alive. PDFDC holds the Graphics from Begin until End, so End has to come after Begin.
 */
using System;
using System.IO;

namespace pdftron
{
	namespace PDF
	{
		public partial class FileSpec
		{
			/// <summary>A file specification of path; with embed the file's bytes are stored in the document.</summary>
			public static unsafe FileSpec Create(SDF.SDFDoc doc, string path, bool embed)
			{
				SDF.Obj fs = doc.CreateIndirectDict();
				fs.PutName("Type", "Filespec");
				fs.PutText("F", path);
				if (embed)
				{
					// The whole file is read into memory when the spec is created, so path must
					// exist and be readable at that point.
					SDF.Obj ef = doc.CreateIndirectStream(File.ReadAllBytes(path));
					ef.PutName("Type", "EmbeddedFile");
					fs.PutDict("EF").Put("F", ef);
				}
				// The wrapper shares the dictionary's native pointer and keep-alive reference
				// instead of copying the object.
				return new FileSpec { mp_imp = (nortezo.PDF.FileSpec*)fs.mp_imp, mp_keep_alive = fs.mp_keep_alive };
			}

			public unsafe SDF.Obj GetSDFObj() { return new SDF.Obj((nortezo.SDF.Obj*)mp_imp, mp_keep_alive); }

			public string GetFilePath()
			{
				SDF.Obj f = GetSDFObj().FindObj("F");
				// A spec without an F entry gives an empty string, not null.
				return f == null ? "" : f.GetAsPDFText();
			}

			/// <summary>Writes the embedded file to save_as (its own name when empty); false when nothing is embedded.</summary>
			public bool Export(string save_as)
			{
				SDF.Obj ef = GetSDFObj().FindObj("EF");
				SDF.Obj data = ef == null ? null : ef.FindObj("F");
				if (data == null) return false;
				// With an empty save_as the file is written to the current directory under the
				// last part of F, e.g. F "docs/a.txt" writes "a.txt".
				File.WriteAllBytes(save_as.Length > 0 ? save_as : Path.GetFileName(GetFilePath()), data.GetDecodedData());
				return true;
			}

			public override unsafe bool Equals(object o)
			{
				FileSpec other = o as FileSpec;
				// Two distinct wrappers are equal when they point at the same native object.
				return other != null && other.mp_imp == mp_imp;
			}

			public override unsafe int GetHashCode() { return ((IntPtr)mp_imp).GetHashCode(); }
		}

		public partial class PDFDC
		{
			private System.Drawing.Graphics m_graphics;

			/// <summary>A GDI+ surface over the box of the page; End finishes the drawing.</summary>
			public unsafe System.Drawing.Graphics Begin(Page in_page, Rect in_bbox, bool in_compress)
			{
				m_graphics = nortezo.PDF.Render.BeginDC(in_page.mp_imp, in_bbox.Width(), in_bbox.Height());
				return m_graphics;
			}

			public IntPtr BeginHDC(Page in_page, Rect in_bbox, bool in_compress)
			{
				return Begin(in_page, in_bbox, in_compress).GetHdc();
			}

			public void End()
			{
				nortezo.PDF.Render.EndDC(m_graphics);
				m_graphics = null;
			}
		}

		public partial class PDFDoc
		{
			/// <summary>Collects the document's annotations (and/or form fields) into an FDF document.</summary>
			public unsafe FDF.FDFDoc FDFExtract(ExtractFlag flag)
			{
				var fdf = new FDF.FDFDoc();
				SDF.Obj root = fdf.GetSDFDoc().CreateIndirectDict();
				// With e_forms_only the root gets no Annots array at all.
				if (flag != ExtractFlag.e_forms_only)
				{
					SDF.Obj annots = root.PutArray("Annots");
					// Pages are numbered from 1, annotations on a page from 0.
					for (int i = 1; i <= GetPageCount(); i++)
					{
						Page page = GetPage(i);
						for (int j = 0; j < page.GetNumAnnots(); j++)
						{
							Annot a = page.GetAnnot(j);
							if (flag == ExtractFlag.e_annots_only_no_links && a.GetType() == Annot.Type.e_Link) continue;
							// Widgets are skipped under every flag, while links are dropped only
							// for e_annots_only_no_links.
							if (a.GetType() == Annot.Type.e_Widget) continue;
							annots.PushBack(a.GetSDFObj());
						}
					}
				}
				fdf.m_root = root;
				return fdf;
			}
		}
	}

	namespace FDF
	{
		public partial class FDFDoc
		{
			internal SDF.Obj m_root;
			private SDF.SDFDoc m_sdf;

			public unsafe FDFDoc()
			{
				m_sdf = new SDF.SDFDoc();
				mp_doc = (nortezo.FDF.FDFDoc*)m_sdf.mp_doc;
				mp_keep_alive = m_sdf;
			}

			public SDF.SDFDoc GetSDFDoc() { return m_sdf; }

			/// <summary>Merges the annotation commands of an XFDF command file into this document.</summary>
			public unsafe void MergeAnnots(string command_file, string permitted_user)
			{
				nortezo.FDF.Xfdf.MergeAnnots(mp_doc, command_file, permitted_user);
			}
		}
	}
}

namespace pdftron.PDF.Annots
{
	public partial class RadioButtonGroup
	{
		private unsafe void Destroy()
		{
			// Only the references are dropped; nothing native is freed here.
			mp_imp = null;
			mp_keep_alive = null;
		}
	}
}
