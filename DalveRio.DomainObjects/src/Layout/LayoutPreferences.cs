namespace DalveRio.DomainObjects.Layout
{
	using System;

	/// <summary>
	/// Serializable object representing layout level preferences
	/// </summary>
	[Serializable()]
	public class LayoutPreferences
	{
		/// <summary>
		/// True if this Layout's objects are allowed to overlap each other
		/// </summary>
		public bool AllowOverlap;
		/// <summary>
		/// Flag to indicate that this Layout prefers to 'snap to grid' when positioning child objects
		/// </summary>
		public bool SnapToGrid = true;
		/// <summary>
		/// Pixel size of the underlying grid (not relevant if SnapToGrid is false)
		/// </summary>
		public int GridSize = 2;

		/// <summary>
		/// The padding between objects when needed (such as when the grid is off)
		/// </summary>
		public int Padding;

		/// <summary>
		/// Construct a plain LayoutPreferences object
		/// </summary>
		public LayoutPreferences()
		{ }
	}
}
