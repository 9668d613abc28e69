// Stand-in for the native engine's document and object layer (nortezo::SDF, nortezo::PDF::PDFDoc).
// Documents, pages and low-level objects are handed on to PDFsharp 6.2.4: an engine Obj* stands for
// one PDFsharp PdfItem (a reference is followed to its object, so one dictionary keeps one address).
// XFDF command files (FDFDoc.MergeAnnots) are not read. Compiled into the pdftron assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace nortezo.SDF
{
    /// <summary>An open document: the PDFsharp document.</summary>
    internal sealed class DocState
    {
        internal PdfDocument Pdf;
        internal DocState(PdfDocument pdf) { Pdf = pdf; }
    }

    internal static unsafe class Eng
    {
        // ---- documents ----
        internal static SDFDoc* NewDoc() { return Track(new PdfDocument()); }

        internal static SDFDoc* OpenDoc(string path)
        {
            return Track(PdfReader.Open(path, PdfDocumentOpenMode.Modify));
        }

        internal static DocState Doc(void* d) { return Native.Get<DocState>(d); }
        internal static PdfDocument Pdf(void* d) { return Doc(d).Pdf; }

        internal static void SaveDoc(void* d, string path)
        {
            Pdf(d).Save(path);
            // PDFsharp marks a saved document as done with; an open document stays in use, so the mark is taken off.
            var state = typeof(PdfDocument).GetField("_state", BindingFlags.NonPublic | BindingFlags.Instance);
            state.SetValue(Pdf(d), Enum.ToObject(state.FieldType, (int)state.GetValue(Pdf(d)) & ~(int)Enum.Parse(state.FieldType, "Saved")));
        }

        internal static byte[] SaveDoc(void* d)
        {
            var ms = new MemoryStream();
            Pdf(d).Save(ms, false);
            return ms.ToArray();
        }

        internal static void CloseDoc(void* d)
        {
            if (d == null) return;
            lock (s_docs) s_docs.Remove(Pdf(d));
            Native.Free(d);
        }

        /// <summary>The document of an object (its owner).</summary>
        internal static SDFDoc* DocOf(Obj* o)
        {
            var po = Item(o) as PdfObject;
            if (po == null || po.Owner == null) return null;
            DocState st;
            lock (s_docs) return s_docs.TryGetValue(po.Owner, out st) ? Native.Of<SDFDoc>(st) : null;
        }
        private static readonly Dictionary<PdfDocument, DocState> s_docs = new Dictionary<PdfDocument, DocState>();
        private static SDFDoc* Track(PdfDocument pdf)
        {
            var st = new DocState(pdf);
            lock (s_docs) s_docs[pdf] = st;
            return Native.Of<SDFDoc>(st);
        }

        // ---- objects ----
        internal static Obj* Wrap(PdfItem item)
        {
            var r = item as PdfReference;
            if (r != null) item = r.Value;
            return Native.Of<Obj>(item);
        }

        internal static PdfItem Item(void* o) { return Native.Get<PdfItem>(o); }
        internal static PdfDictionary Dict(void* o) { return Item(o) as PdfDictionary; }
        internal static PdfArray Arr(void* o) { return Item(o) as PdfArray; }

        internal static string Key(string k) { return k.StartsWith("/") ? k : "/" + k; }

        /// <summary>Object type, numbered as pdftron.SDF.Obj.ObjType.</summary>
        internal static int TypeOf(Obj* o)
        {
            var i = Item(o);
            if (i is PdfBoolean) return 1;
            if (i is PdfInteger || i is PdfReal || i is PdfLongInteger) return 2;
            if (i is PdfName) return 3;
            if (i is PdfString) return 4;
            if (i is PdfDictionary) return ((PdfDictionary)i).Stream != null ? 7 : 5;
            if (i is PdfArray) return 6;
            return 0;
        }

        internal static Obj* Find(Obj* dict, string key)
        {
            var d = Dict(dict);
            if (d == null || !d.Elements.ContainsKey(Key(key))) return null;
            return Wrap(d.Elements[Key(key)]);
        }

        internal static Obj* Put(Obj* dict, string key, PdfItem value)
        {
            Dict(dict).Elements[Key(key)] = value;
            return Wrap(value);
        }

        /// <summary>Puts a new dictionary or array under key, direct in the parent.</summary>
        internal static Obj* PutNew(Obj* dict, string key, bool array)
        {
            var owner = ((PdfObject)Item(dict)).Owner;
            PdfItem v = array ? (PdfItem)new PdfArray(owner) : new PdfDictionary(owner);
            return Put(dict, key, v);
        }

        internal static void Erase(Obj* dict, string key) { Dict(dict).Elements.Remove(Key(key)); }
        internal static void EraseAt(Obj* arr, int index) { Arr(arr).Elements.RemoveAt(index); }

        internal static int Size(Obj* o)
        {
            var i = Item(o);
            if (i is PdfArray) return ((PdfArray)i).Elements.Count;
            if (i is PdfDictionary) return ((PdfDictionary)i).Elements.Count;
            return 0;
        }

        internal static Obj* GetAt(Obj* arr, int index) { return Wrap(Arr(arr).Elements[index]); }

        internal static Obj* PushBack(Obj* arr, PdfItem value)
        {
            Arr(arr).Elements.Add(value);
            return Wrap(value);
        }

        internal static PdfArray NewArray(Obj* owner_obj)
        {
            return new PdfArray(((PdfObject)Item(owner_obj)).Owner);
        }

        internal static PdfItem Ref(Obj* o)
        {
            var po = Item(o) as PdfObject;
            return po != null && po.Reference != null ? (PdfItem)po.Reference : Item(o);
        }

        internal static double Number(Obj* o)
        {
            var i = Item(o);
            if (i is PdfInteger) return ((PdfInteger)i).Value;
            if (i is PdfLongInteger) return ((PdfLongInteger)i).Value;
            if (i is PdfReal) return ((PdfReal)i).Value;
            return 0;
        }

        internal static PdfItem MakeNumber(double v)
        {
            return v == Math.Floor(v) && Math.Abs(v) < int.MaxValue ? (PdfItem)new PdfInteger((int)v) : new PdfReal(v);
        }

        internal static PdfItem Name(string n) { return new PdfName(Key(n)); }
        internal static PdfItem Bool(bool b) { return new PdfBoolean(b); }
        internal static PdfItem Str(string s) { return new PdfString(s, PdfStringEncoding.Unicode); }
        internal static bool BoolOf(Obj* o) { var b = Item(o) as PdfBoolean; return b != null && b.Value; }

        internal static Obj* NewObj(SDFDoc* d, bool array, bool indirect)
        {
            PdfObject o = array ? (PdfObject)new PdfArray(Pdf(d)) : new PdfDictionary(Pdf(d));
            return indirect ? Indirect(d, o) : Wrap(o);
        }

        internal static string Text(Obj* o)
        {
            var i = Item(o);
            if (i is PdfString) return ((PdfString)i).Value;
            if (i is PdfName) return ((PdfName)i).Value.Substring(1);
            return i == null ? null : i.ToString();
        }

        internal static bool IsIndirect(Obj* o) { var po = Item(o) as PdfObject; return po != null && po.Reference != null; }

        internal static int ObjNum(Obj* o) { var po = Item(o) as PdfObject; return po != null && po.Reference != null ? PdfInternals.GetObjectNumber(po) : 0; }

        /// <summary>Makes a new object indirect in a document.</summary>
        internal static Obj* Indirect(SDFDoc* d, PdfObject o)
        {
            Pdf(d).Internals.AddObject(o);
            return Wrap(o);
        }

        internal static Obj* NewIndirectStream(SDFDoc* d, byte[] data)
        {
            var s = new PdfDictionary(Pdf(d));
            s.CreateStream(data);
            s.Elements.SetInteger("/Length", data.Length);
            return Indirect(d, s);
        }

        /// <summary>
        /// A copy of o in document d: direct objects are copied, indirect objects of another
        /// document are copied in too (deep); back links (/P, /Parent) are left out.
        /// </summary>
        internal static Obj* Import(SDFDoc* d, Obj* o) { return Wrap(Copy(Pdf(d), Item(o), true)); }

        internal static PdfItem Copy(PdfDocument to, PdfItem item, bool top)
        {
            var r = item as PdfReference;
            if (r != null)
            {
                if (r.Value.Owner == to) return r;
                var c = (PdfObject)Copy(to, r.Value, true);
                to.Internals.AddObject(c);
                return c.Reference;
            }
            var dict = item as PdfDictionary;
            if (dict != null)
            {
                var c = new PdfDictionary(to);
                foreach (var key in dict.Elements.Keys)
                    if (key != "/P" && key != "/Parent") c.Elements[key] = Copy(to, dict.Elements[key], false);
                if (dict.Stream != null) c.CreateStream(dict.Stream.Value);
                return c;
            }
            var arr = item as PdfArray;
            if (arr != null)
            {
                var c = new PdfArray(to);
                foreach (var e in arr.Elements) c.Elements.Add(Copy(to, e, false));
                return c;
            }
            return item;
        }

        internal static byte[] StreamData(Obj* o)
        {
            var d = Dict(o);
            return d == null || d.Stream == null ? null : d.Stream.UnfilteredValue;
        }

        internal static Obj* Root(SDFDoc* d) { return Wrap(Pdf(d).Internals.Catalog); }

        internal static Obj* GetObj(SDFDoc* d, int num)
        {
            foreach (var po in Pdf(d).Internals.GetAllObjects())
                if (po.Reference != null && PdfInternals.GetObjectNumber(po) == num) return Wrap(po);
            return null;
        }
    }
}

namespace nortezo.FDF
{
    /// <summary>XFDF command files: not read by this engine stand-in (no served package reads them).</summary>
    internal static unsafe class Xfdf
    {
        internal static void MergeAnnots(FDFDoc* doc, string command_file, string permitted_user)
        {
            // PDFTron's FDFDoc.MergeAnnots applies the XFDF command file to the document. In this
            // stub every call throws NotSupportedException, and the document, the file and the
            // permitted user go unused.
            throw new NotSupportedException("XFDF command files are not read by this engine.");
        }
    }
}
