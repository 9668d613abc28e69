namespace pdftron.Filters
{
	using System;
	
	public class BufFilter : Filter
	{
		internal unsafe BufFilter(nortezo.Filters.Filter* ptr, Filter filter_owner) : base(ptr, filter_owner)
		{
		}
		
		public void __dtor()
		{
			// Suppress first so the GC does not release the filter a second time.
			GC.SuppressFinalize(this);
			Dispose(false);
		}
	}
}
