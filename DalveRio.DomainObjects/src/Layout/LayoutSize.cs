using System;

namespace DalveRio.DomainObjects.Layout
{
	/// <summary>
	/// Serialzable class to represent the size of an object object
	/// </summary>
	[Serializable()]
	public class LayoutSize : ICloneable
	{
		public int Width, Height;

        /// <summary>
        /// Defaults to -1 by -1 so an unset size is not taken for an empty one.
        /// </summary>
        public LayoutSize() :
            this(-1, -1)
        {
        }

		public LayoutSize( LayoutSize size ) 
			: this( size.Width, size.Height )
		{}
 
		/// <summary>
		/// LayoutSize constructor
		/// </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		public LayoutSize( int width, int height )
		{
			Width = width;
			Height = height;
		}


		/// <summary>
		/// Provides the logic to clone this object, used by desirializers when wrapping 
		/// LS objects into slightly differen LO subtype objects
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return new LayoutSize( this );
		}

		public override bool Equals( object obj )
		{
			if ( base.Equals( obj ) )
			{
				return true;
			}

			LayoutSize objectToCompareWith = obj as LayoutSize;
			if ( objectToCompareWith == null )
			{
				return false;
			}

			if ( Width != objectToCompareWith.Width ||
				Height != objectToCompareWith.Height )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reference hash, which differs from the value-based Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

	}
}
