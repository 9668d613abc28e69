using System;

namespace pdftron.SDF
{
	/// <summary>Shared work of name and number trees: a sorted array of key/value pairs (/Names or /Nums), with /Kids followed when reading.</summary>
	internal static class TreeOps
	{
		/// <summary>The value under key in node or its kids, or null.</summary>
		internal static Obj Find(Obj node, string pairs, Func<Obj, int> cmp)
		{
			Obj arr = node.FindObj(pairs);
			for (int i = 0; arr != null && i + 1 < arr.Size(); i += 2)
				if (cmp(arr.GetAt(i)) == 0) return arr.GetAt(i + 1);
			Obj kids = node.FindObj("Kids");
			for (int i = 0; kids != null && i < kids.Size(); i++)
			{
				Obj v = Find(kids.GetAt(i), pairs, cmp);
				if (v != null) return v;
			}
			return null;
		}

		/// <summary>Puts key/value into the root's pair array, keeping it sorted (a key already there gets the new value).</summary>
		internal static void Put(Obj node, string pairs, Func<Obj, int> cmp, Action<Obj> push_key, Obj value)
		{
			Obj arr = node.FindObj(pairs) ?? node.PutArray(pairs);
			int at = 0;
			while (at + 1 < arr.Size() && cmp(arr.GetAt(at)) > 0) at += 2;
			int n = arr.Size();
			var keep = new Obj[n - at];
			for (int i = at; i < n; i++) keep[i - at] = arr.GetAt(i);
			for (int i = n - 1; i >= at; i--) arr.EraseAt(i);
			push_key(arr);
			arr.PushBack(value);
			int skip = keep.Length > 0 && cmp(keep[0]) == 0 ? 2 : 0;
			for (int i = skip; i < keep.Length; i++) arr.PushBack(keep[i]);
		}
	}

	public partial class NameTree
	{
		private readonly Obj m_root;

		public unsafe NameTree(Obj name_tree)
		{
			m_root = name_tree;
			mp_imp = (nortezo.SDF.NameTree*)Module1.@new(8u);
			mp_keep_alive = name_tree.mp_keep_alive;
		}

		/// <summary>The name tree under /Names/name of the document's catalog, made when missing.</summary>
		public static NameTree Create(SDFDoc doc, string name)
		{
			Obj names = doc.GetRoot().FindObj("Names") ?? doc.GetRoot().PutDict("Names");
			Obj tree = names.FindObj(name);
			if (tree == null)
			{
				tree = doc.CreateIndirectDict();
				names.Put(name, tree);
			}
			return new NameTree(tree);
		}

		public bool IsValid() { return m_root != null; }
		public Obj GetSDFObj() { return m_root; }

		public Obj GetValue(string key) { return TreeOps.Find(m_root, "Names", k => string.CompareOrdinal(k.GetAsPDFText(), key)); }

		public void Put(string key, Obj value)
		{
			TreeOps.Put(m_root, "Names", k => string.CompareOrdinal(key, k.GetAsPDFText()), a => a.PushBackText(key), value);
		}
	}

	internal partial class NumberTree
	{
		private readonly Obj m_root;

		internal unsafe NumberTree(Obj number_tree)
		{
			m_root = number_tree;
			mp_imp = (nortezo.SDF.NumberTree*)Module1.@new(8u);
			mp_keep_alive = number_tree.mp_keep_alive;
		}

		public Obj GetSDFObj() { return m_root; }

		public Obj GetValue(int key) { return TreeOps.Find(m_root, "Nums", k => ((int)k.GetNumber()).CompareTo(key)); }

		public void Put(int key, Obj value)
		{
			TreeOps.Put(m_root, "Nums", k => key.CompareTo((int)k.GetNumber()), a => a.PushBackNumber(key), value);
		}

		/// <summary>An iterator over the root's pairs, in key order.</summary>
		public NumberTreeIterator GetIterator() { return new NumberTreeIterator(m_root.FindObj("Nums"), mp_keep_alive); }
	}

	public partial class NumberTreeIterator
	{
		private readonly Obj m_pairs;

		internal unsafe NumberTreeIterator(Obj pairs, object keep_alive)
		{
			m_pairs = pairs;
			mp_imp = (WrapNumberTreeIterator*)Module1.@new(112u);
			var end = (nortezo.SDF.NTreeNode*)((byte*)mp_imp + 56);
			end->index = pairs == null ? 0 : pairs.Size() / 2;
			mp_keep_alive = keep_alive;
		}

		private unsafe int Index { get { return ((nortezo.SDF.NTreeNode*)mp_imp)->index; } }

		public unsafe void Next() { ((nortezo.SDF.NTreeNode*)mp_imp)->index++; }
		public Obj Key() { return m_pairs.GetAt(2 * Index); }
		public Obj Value() { return m_pairs.GetAt(2 * Index + 1); }
	}
}
