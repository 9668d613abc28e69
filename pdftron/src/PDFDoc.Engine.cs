using System;
using System.Collections;
using nortezo.SDF;
using nortezo.PDF;

namespace pdftron
{
	namespace SDF
	{
		public partial class SDFDoc
		{
			/// <summary>Save flags.</summary>
			public enum SaveOptions
			{
				e_incremental = 1,
				e_remove_unused = 2,
				e_hex_strings = 4,
				e_omit_xref = 8,
				e_linearized = 16,
				e_compatibility = 32
			};
		}
	}

	namespace PDF
	{
		public partial class PDFDoc
		{
			/// <summary>Creates an empty document.</summary>
			public unsafe PDFDoc()
			{
				mp_doc = (nortezo.PDF.PDFDoc*)Eng.NewDoc();
			}

			/// <summary>Opens the document in the file.</summary>
			public unsafe PDFDoc(string filepath)
			{
				mp_doc = (nortezo.PDF.PDFDoc*)Eng.OpenDoc(filepath);
			}

			/// <summary>The PDF document seen as its SDF document (they share one native document).</summary>
			public static implicit operator SDF.SDFDoc(PDFDoc doc)
			{
				return doc == null ? null : doc.GetSDFDoc();
			}

			public unsafe SDF.SDFDoc GetSDFDoc()
			{
				return new SDF.SDFDoc((nortezo.SDF.SDFDoc*)mp_doc, this);
			}

			public unsafe void Save(string path, SDF.SDFDoc.SaveOptions flags)
			{
				Eng.SaveDoc(mp_doc, path);
			}

			public unsafe int GetPageCount() { return Pages.Count(mp_doc); }

			/// <summary>Page page_num (1-based), or null.</summary>
			public unsafe Page GetPage(int page_num)
			{
				nortezo.SDF.Obj* p = Pages.Get(mp_doc, page_num);
				return p != null ? new Page(p, this) : null;
			}

			public PageIterator GetPageIterator() { return GetPageIterator(1); }

			public unsafe PageIterator GetPageIterator(int page_num)
			{
				return new PageIterator(mp_doc, page_num, GetPageCount() + 1, this);
			}

			/// <summary>A new page with the given media box; add it with PagePushBack or PageInsert.</summary>
			public unsafe Page PageCreate(Rect media_box)
			{
				return new Page(Pages.Create(mp_doc, media_box.x1, media_box.y1, media_box.x2, media_box.y2), this);
			}

			/// <summary>A new letter-size page.</summary>
			public Page PageCreate() { return PageCreate(new Rect(0, 0, 612, 792)); }

			public unsafe void PagePushBack(Page page) { Pages.PushBack(mp_doc, page.mp_imp); }

			/// <summary>Inserts page before the page at where.</summary>
			public unsafe void PageInsert(PageIterator where, Page page)
			{
				Pages.Insert(mp_doc, ((nortezo.PDF.PageIterator*)where.mp_imp)->index - 1, page.mp_imp);
			}

			/// <summary>Copies pages of other documents into this one (at its end); returns the copies.</summary>
			public unsafe ArrayList ImportPages(ArrayList pages, bool import_bookmarks)
			{
				var ptrs = new System.Collections.Generic.List<IntPtr>();
				foreach (Page p in pages) ptrs.Add((IntPtr)p.mp_imp);
				var res = new ArrayList();
				foreach (IntPtr q in Pages.Import(mp_doc, ptrs)) res.Add(new Page((nortezo.SDF.Obj*)q, this));
				return res;
			}

			/// <summary>Draws each annotation's appearance into its page's content and removes the annotation.</summary>
			public void FlattenAnnotations(bool forms_only)
			{
				for (int i = 1; i <= GetPageCount(); i++) GetPage(i).Flatten(forms_only);
			}

			/// <summary>Takes the write lock (nested calls from one thread are allowed).</summary>
			public void Lock() { System.Threading.Monitor.Enter(this); }
			public void Unlock() { System.Threading.Monitor.Exit(this); }

			private unsafe void evo()
			{
				Eng.CloseDoc(mp_doc);
				mp_doc = null;
			}
		}

		public partial class PageIterator
		{
			internal unsafe PageIterator(nortezo.PDF.PDFDoc* doc, int first, int end, object keep_alive)
			{
				mp_imp = (WrapPageIterator*)Module1.@new(64u);
				var cur = (nortezo.PDF.PageIterator*)mp_imp;
				var last = (nortezo.PDF.PageIterator*)((byte*)mp_imp + 32);
				cur->doc = last->doc = (IntPtr)doc;
				cur->index = first;
				last->index = end;
				mp_keep_alive = keep_alive;
			}

			public unsafe void Next() { ((nortezo.PDF.PageIterator*)mp_imp)->index++; }

			public unsafe Page Current()
			{
				var cur = (nortezo.PDF.PageIterator*)mp_imp;
				return new Page(Pages.Get((nortezo.PDF.PDFDoc*)cur->doc, cur->index), mp_keep_alive);
			}

			public override unsafe bool Equals(object o)
			{
				var other = o as PageIterator;
				return other != null && Module1.PageIteratorEquals((nortezo.PDF.PageIterator*)mp_imp, (nortezo.PDF.PageIterator*)other.mp_imp);
			}

			public override unsafe int GetHashCode() { return ((nortezo.PDF.PageIterator*)mp_imp)->index; }
		}
	}
}
