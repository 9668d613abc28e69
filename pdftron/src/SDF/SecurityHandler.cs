using System;

namespace pdftron.SDF
{
	/// <summary>Makes a security handler for a handler name, key length and encryption code.</summary>
	public delegate SecurityHandler CreateDelegate(string name, int key_len, int enc_code);

	/// <summary>Encryption and permission handling of a document.</summary>
	public class SecurityHandler : IDisposable
	{
		internal unsafe nortezo.SDF.SecurityHandler* mp_imp;
		internal bool m_owner;
		internal object mp_keep_alive;
		private readonly string m_name;

		public SecurityHandler() : this("Standard") { }

		public unsafe SecurityHandler(string name)
		{
			m_name = name;
			mp_imp = nortezo.Native.Of<nortezo.SDF.SecurityHandler>(this);
			m_owner = true;
		}

		public string GetHandlerDocName() { return m_name; }

		protected virtual unsafe void Dispose(bool disposing)
		{
			if (m_owner) nortezo.Native.Free(mp_imp);
			mp_imp = null;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class SecurityManager
	{
		/// <summary>Registers the factory of a security handler under its name.</summary>
		public static void RegisterSecurityHandler(string handler_name, SecurityDescriptor factory)
		{
			m_handlers[handler_name] = factory.m_factory_method;
		}
	}
}
