/*
 * Pairs a display name with a factory delegate. The copy constructor shares both references rather
 * than cloning them, and a null argument throws NullReferenceException.
 */
using System.Runtime;
using System.Security;
using pdftron;
using pdftron.Filters;
using nortezo.SDF;
namespace pdftron.SDF
{
	public class SecurityDescriptor
	{
		internal string m_gui_name;

		internal CreateDelegate m_factory_method;

		public SecurityDescriptor(SecurityDescriptor d)
		{
			m_gui_name = d.m_gui_name;
			m_factory_method = d.m_factory_method;
		}

		public SecurityDescriptor(string gui_name, CreateDelegate factory_method)
		{
			m_gui_name = gui_name;
			m_factory_method = factory_method;
		}
	}
}
