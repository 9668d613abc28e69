using System;
using System.IO;

namespace pdftron.Filters
{
	/// <summary>Reads the data of a filter.</summary>
	public class FilterReader : IDisposable
	{
		internal Filter m_filter;

		public FilterReader(Filter filter) { m_filter = filter; }

		/// <summary>Reads up to buf.Length bytes; returns the count read.</summary>
		public unsafe int Read(byte[] buf) { return m_filter.Data().Read(buf, 0, buf.Length); }

		/// <summary>Reads the rest of the data.</summary>
		public byte[] ReadAll()
		{
			var ms = new MemoryStream();
			m_filter.Data().CopyTo(ms);
			return ms.ToArray();
		}

		public void Dispose() { m_filter = null; }
	}

	public partial class Filter
	{
		internal unsafe Stream Data() { return nortezo.Native.Get<Stream>(mp_imp); }

		private unsafe void DestroyFilter()
		{
			if (m_owner && mp_imp != null)
			{
				Stream s = Data();
				if (s != null) s.Dispose();
				nortezo.Native.Free(mp_imp);
			}
			mp_imp = null;
		}
	}

	public partial class MappedFile
	{
		/// <summary>A filter over the bytes of a file.</summary>
		public unsafe MappedFile(string filename)
		{
			mp_imp = nortezo.Native.Of<nortezo.Filters.Filter>(File.OpenRead(filename));
		}

		private void FinalizeMappedFile() { }
	}

	public partial class StreamAdapterFilter
	{
		/// <summary>A filter over a .NET stream.</summary>
		public unsafe StreamAdapterFilter(Stream stream)
		{
			mp_imp = nortezo.Native.Of<nortezo.Filters.Filter>(stream);
			m_owner = false;
		}

		private unsafe void FinalizeStreamAdapter() { m_native_container = null; }
	}
}
