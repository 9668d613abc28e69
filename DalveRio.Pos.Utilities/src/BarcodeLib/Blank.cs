namespace DalveRio.Pos.Utilities.BarcodeLib
{
	#region using

	using System;

	#endregion using

	/// <summary>
	/// Generates a blank barcode image
	/// </summary>
	internal class Blank : BarcodeCommon, IBarcode
	{
		public String Encoded_Value
		{
			get
			{
				// Blank has no encoded value; reading it always throws.
				throw new NotSupportedException();
			}
		}
	}
}
