using System;
using System.Collections.Generic;

namespace DalveRio.DomainObjects.Layout
{
	/// <summary>
	/// Serializable class representing a point
	/// </summary>
	[Serializable()]
	public class LayoutPoint : ICloneable
	{
		public int X, Y;

        /// <summary>
        /// Defaults to (-1, -1), which stands for an unset point rather than the origin.
        /// </summary>
        public LayoutPoint() :
            this(-1, -1)
        {
        }

		/// <summary>
		/// Throws if point is null.
		/// </summary>
		public LayoutPoint( LayoutPoint point ) 
			: this( point.X, point.Y )
		{}

		/// <summary>
		/// LayoutPoint Constructor
		/// </summary>
		/// <param name="X"></param>
		/// <param name="Y"></param>
		public LayoutPoint( int X, int Y )
		{
			this.X = X;
			this.Y = Y;
		}


		/// <summary>
		/// Provides the logic to clone this object, used by desirializers when wrapping 
		/// LP objects into slightly differen LO subtype objects
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return new LayoutPoint( this );
		}

		public override bool Equals( object obj )
		{
			if ( base.Equals( obj ) )
			{
				return true;
			}

			LayoutPoint objectToCompareWith = obj as LayoutPoint;
			if ( objectToCompareWith == null )
			{
				return false;
			}

			if ( X != objectToCompareWith.X ||
				Y != objectToCompareWith.Y )
			{
				return false;
			}

			return true;
		}


		/// <summary>
		/// Reference hash, so this type is not fit as a value-equality dictionary key.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Returns X and Y points
		/// </summary>
		/// <returns></returns>
		public List<ConfigurationDataPair> GetAuditValues()
		{
			return new List<ConfigurationDataPair> { new ConfigurationDataPair("X", X.ToString()), new ConfigurationDataPair("Y", Y.ToString()) };
		}
	}
}
