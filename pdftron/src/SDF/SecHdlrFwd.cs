/*
 * Wraps a native security handler pointer without owning it, storing a keep-alive object
 * alongside.
 */
namespace pdftron.SDF
{
	class SecHdlrFwd : SecurityHandler
	{
		public unsafe SecHdlrFwd(SecHdlrFwd s)
		{
			try {
				// The copy shares the source's pointer and keep-alive object rather than
				// duplicating them.
				mp_imp = s.mp_imp;
				m_owner = false;
				mp_keep_alive = s.mp_keep_alive;
			} catch {
				base.Dispose(true);	   throw;
			}
		}
		public unsafe SecHdlrFwd(nortezo.SDF.SecurityHandler* ptr, object keep_alive)
		{
			try {
				mp_imp = ptr;
				m_owner = false;
				mp_keep_alive = keep_alive;
			} catch {
				base.Dispose(true);	   throw;
			}
		}
	}
}
