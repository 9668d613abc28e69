/*
 * Abstract base that subclasses extend with a Clone copy and their own audit values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects.Layout
{

	/// <summary>
	/// Inherited base object for LayoutObject function implementations
	/// </summary>
	[Serializable()]
	public abstract class LayoutObjectFunctionBase : ICloneable
	{
		public abstract object Clone();


		public override bool Equals(object obj)
		{
			if (base.Equals(obj))
			{
				return true;
			}

			// Any non-null LayoutObjectFunctionBase reaches the final true, so at this level two
			// function objects compare equal whatever their subclass or state.
			LayoutObjectFunctionBase objectToCompareWith = (obj as LayoutObjectFunctionBase);
			if (objectToCompareWith == null)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public abstract List<ConfigurationDataPair> GetAuditValues();
	}
}
