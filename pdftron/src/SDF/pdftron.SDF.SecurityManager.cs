/*
 * Looks up handler factories by name in one static table shared by every instance, and wraps a
 * native manager pointer.
 */
using System.Collections;
using System.Runtime;
using System.Security;
using pdftron;
using pdftron.Filters;
using nortezo.SDF;
namespace pdftron.SDF
{
	public partial class SecurityManager
	{
		internal unsafe nortezo.SDF.SecurityManager* mp_imp;

		private static Hashtable m_handlers = new Hashtable();

		internal SecurityHandler GetSecurityHandler(string handler_name, int key_len, int enc_code)
		{
			// A missing name yields null from the Hashtable, so the method returns null. A found
			// factory builds the handler, and its m_owner is then cleared.
			object obj = m_handlers[handler_name];
			if (obj != null)
			{
				SecurityHandler securityHandler = (obj as CreateDelegate)(handler_name, key_len, enc_code);
				securityHandler.m_owner = false;
				return securityHandler;
			}
			return null;
		}

		internal unsafe SecurityManager(nortezo.SDF.SecurityManager* ptr)
		{
			mp_imp = ptr;
		}
	}
}
