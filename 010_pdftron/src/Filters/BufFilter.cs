namespace pdftron.Filters
{
	using System;
	
	public class BufFilter : Filter
	{
		internal unsafe BufFilter(PDFTRON.Filters.BufFilter* ptr, Filter filter_owner) : base(ptr, filter_owner)
		{
		}
		
		public void __dtor()
		{
			// Suppress first so the explicit Finalize call isn't repeated by the GC.
			GC.SuppressFinalize(this);
			this.Finalize();
		}
	}
}
