/*
 * Exposes a settable LazyLoaded flag for objects that load lazily.
 */
namespace DalveRio.DomainObjects
{
	public interface ILazyLoad
	{
		bool LazyLoaded
		{	
			get;
			set;
		}
	}
}
