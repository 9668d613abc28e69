using System;
using nortezo.SDF;

namespace pdftron.SDF
{
	/// <summary>
	/// A low-level PDF object (null, bool, number, name, string, dictionary, array or stream).
	/// The native object belongs to its document; mp_keep_alive keeps that owner alive.
	/// </summary>
	public class Obj
	{
		internal unsafe nortezo.SDF.Obj* mp_imp;
		internal object mp_keep_alive;

		internal unsafe Obj(nortezo.SDF.Obj* imp, object keep_alive)
		{
			mp_imp = imp;
			mp_keep_alive = keep_alive;
		}

		public enum ObjType
		{
			e_null = 0,
			e_bool = 1,
			e_number = 2,
			e_name = 3,
			e_string = 4,
			e_dict = 5,
			e_array = 6,
			e_stream = 7
		};

		internal unsafe Obj Child(nortezo.SDF.Obj* o)
		{
			return o != null ? new Obj(o, mp_keep_alive) : null;
		}

		public new unsafe ObjType GetType() { return (ObjType)Eng.TypeOf(mp_imp); }
		public bool IsStream() { return GetType() == ObjType.e_stream; }
		public unsafe bool IsIndirect() { return Eng.IsIndirect(mp_imp); }
		public unsafe int GetObjNum() { return Eng.ObjNum(mp_imp); }

		public unsafe double GetNumber() { return Eng.Number(mp_imp); }
		public unsafe bool GetBool() { return Eng.BoolOf(mp_imp); }
		public unsafe string GetName() { return Eng.Text(mp_imp); }
		public unsafe string GetAsPDFText() { return Eng.Text(mp_imp); }
		public unsafe int Size() { return Eng.Size(mp_imp); }
		public unsafe Obj GetAt(int index) { return Child(Eng.GetAt(mp_imp, index)); }

		/// <summary>The document this object belongs to, or null.</summary>
		public unsafe SDFDoc GetDoc()
		{
			nortezo.SDF.SDFDoc* d = Eng.DocOf(mp_imp);
			return d != null ? new SDFDoc(d, mp_keep_alive) : null;
		}

		/// <summary>The value under key in this dictionary, or null.</summary>
		public unsafe Obj FindObj(string key) { return Child(Eng.Find(mp_imp, key)); }

		public unsafe Obj PutName(string key, string name) { return Child(Eng.Put(mp_imp, key, Eng.Name(name))); }
		public unsafe Obj PutNumber(string key, double value) { return Child(Eng.Put(mp_imp, key, Eng.MakeNumber(value))); }
		public unsafe Obj PutBool(string key, bool value) { return Child(Eng.Put(mp_imp, key, Eng.Bool(value))); }

		/// <summary>Puts a text string (stored as Unicode).</summary>
		public unsafe Obj PutText(string key, string value)
		{
			return Child(Eng.Put(mp_imp, key, Eng.Str(value)));
		}

		public unsafe Obj PutDict(string key) { return Child(Eng.PutNew(mp_imp, key, false)); }
		public unsafe Obj PutArray(string key) { return Child(Eng.PutNew(mp_imp, key, true)); }

		/// <summary>Puts obj under key (an indirect object is put as a reference).</summary>
		public unsafe Obj Put(string key, Obj obj) { return Child(Eng.Put(mp_imp, key, Eng.Ref(obj.mp_imp))); }

		public unsafe Obj PutRect(string key, double x1, double y1, double x2, double y2)
		{
			Obj a = PutArray(key);
			a.PushBackNumber(x1); a.PushBackNumber(y1); a.PushBackNumber(x2); a.PushBackNumber(y2);
			return a;
		}

		public unsafe void Erase(string key) { Eng.Erase(mp_imp, key); }
		public unsafe void EraseAt(int index) { Eng.EraseAt(mp_imp, index); }

		public unsafe Obj PushBackNumber(double value) { return Child(Eng.PushBack(mp_imp, Eng.MakeNumber(value))); }
		public unsafe Obj PushBackName(string name) { return Child(Eng.PushBack(mp_imp, Eng.Name(name))); }
		public unsafe Obj PushBackText(string value) { return Child(Eng.PushBack(mp_imp, Eng.Str(value))); }
		public unsafe Obj PushBack(Obj obj) { return Child(Eng.PushBack(mp_imp, Eng.Ref(obj.mp_imp))); }
		public unsafe Obj PushBackArray() { return Child(Eng.PushBack(mp_imp, Eng.NewArray(mp_imp))); }

		/// <summary>The decoded data of a stream, or null.</summary>
		public unsafe byte[] GetDecodedData() { return Eng.StreamData(mp_imp); }

		/// <summary>Two Obj are equal when they stand for the same native object.</summary>
		public override unsafe bool Equals(object o)
		{
			Obj other = o as Obj;
			return other != null && other.mp_imp == mp_imp;
		}

		public override unsafe int GetHashCode() { return ((IntPtr)mp_imp).GetHashCode(); }
	}
}
