using System;
using System.Runtime.InteropServices;

namespace pdftron {
namespace PDF {
	/// <summary>
	/// Represents a Type 1 PostScript function with a Separation color space.
	/// </summary>
	public class Separation : IDisposable
	{
		#region Constructors

		/// <summary>
		/// Copy constructor
		/// </summary>
		public Separation(Separation copy)
		{
			// The copy shares the same m_data array rather than duplicating it. copy must not be
			// null.
			this.m_data = copy.m_data;
			this.m_data_size = copy.m_data_size;
			this.m_separation_name = copy.m_separation_name;
			this.c = copy.c;
			this.m = copy.m;
			this.y = copy.y;
			this.k = copy.k;
			
		}
		/// <summary>
		/// c, m, y and k keep their default of 0.
		/// </summary>
		public Separation()
		{
			this.m_data = null;
			this.m_separation_name = null;
            this.m_data_size = 0;
		}

		#endregion

		internal byte[] m_data;
		/// <summary>
		/// Kept beside m_data rather than taken from its length; the copy constructor carries both.
		/// </summary>
		internal UInt32 m_data_size;
		internal String m_separation_name;

		internal Byte c;
		internal Byte m;
		internal Byte y;
		internal Byte k;

		#region IDisposable Members

		private void Destroy()
		{
			// nothing to destroy
		}

		/// <summary>
		/// Only the disposing path acts, and Destroy has nothing to release.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (disposing)
			{
				// Call methods, which would call Dispose
				Destroy();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

	} // end class Separation

	// end namespace PDF
}
}
