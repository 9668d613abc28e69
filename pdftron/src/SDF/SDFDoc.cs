using System;
using nortezo.SDF;

namespace pdftron.SDF
{
	/// <summary>The low-level document: a set of indirect objects.</summary>
	public partial class SDFDoc : IDisposable
	{
		internal unsafe nortezo.SDF.SDFDoc* mp_doc;
		internal object mp_keep_alive;
		private bool m_owner;

		/// <summary>The SDF view of a document owned by keep_alive (a PDFDoc).</summary>
		internal unsafe SDFDoc(nortezo.SDF.SDFDoc* doc, object keep_alive)
		{
			mp_doc = doc;
			mp_keep_alive = keep_alive ?? this;
		}

		public unsafe SDFDoc()
		{
			mp_doc = Eng.NewDoc();
			mp_keep_alive = this;
			m_owner = true;
		}

		internal unsafe Obj Wrap(nortezo.SDF.Obj* o) { return o != null ? new Obj(o, mp_keep_alive) : null; }

		public unsafe Obj CreateIndirectDict() { return Wrap(Eng.NewObj(mp_doc, false, true)); }

		public unsafe Obj CreateIndirectStream(byte[] buf) { return Wrap(Eng.NewIndirectStream(mp_doc, buf)); }

		/// <summary>The stream keeps its data decoded; the filter is not applied.</summary>
		public Obj CreateIndirectStream(byte[] buf, pdftron.Filters.Filter filter) { return CreateIndirectStream(buf); }
		public Obj CreateIndirectStream(pdftron.Filters.FilterReader data) { return CreateIndirectStream(data.ReadAll()); }
		public Obj CreateIndirectStream(pdftron.Filters.FilterReader data, pdftron.Filters.Filter filter) { return CreateIndirectStream(data.ReadAll()); }

		/// <summary>
		/// A copy of obj (of this or another document) in this document; with deep_copy the
		/// objects it refers to in another document are copied too.
		/// </summary>
		public unsafe Obj ImportObj(Obj obj, bool deep_copy) { return Wrap(Eng.Import(mp_doc, obj.mp_imp)); }

		/// <summary>The indirect object with the given number, or null.</summary>
		public unsafe Obj GetObj(int obj_num) { return Wrap(Eng.GetObj(mp_doc, obj_num)); }

		/// <summary>The document catalog.</summary>
		public unsafe Obj GetRoot() { return Wrap(Eng.Root(mp_doc)); }


		public unsafe void Dispose()
		{
			if (m_owner) Eng.CloseDoc(mp_doc);
			mp_doc = null;
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>A set of direct objects that belong to no document.</summary>
	public class ObjSet : IDisposable
	{
		internal unsafe nortezo.SDF.SDFDoc* mp_set;

		public unsafe ObjSet() { mp_set = Eng.NewDoc(); }

		public unsafe Obj CreateDict() { return new Obj(Eng.NewObj(mp_set, false, false), this); }

		public unsafe void Dispose()
		{
			Eng.CloseDoc(mp_set);
			mp_set = null;
		}
	}
}
