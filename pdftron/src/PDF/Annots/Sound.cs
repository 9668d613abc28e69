using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A Sound annotation defines a sampled sound to be played when the annotation is activated,
    /// and contains attributes for the format of the sample data.
    /// </summary>
	public partial class Sound : Markup
	{
        #region Destructor
        /// <summary>
        /// Releases the native part without the base Dispose step.
        /// </summary>
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Same release on both paths; only the flag passed to the base differs. The finally
            // keeps that call if Destroy throws.
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion // Destructor

        #region Icon
		public enum Icon
		{
			/// <summary>
			/// A speaker.
			/// </summary>
			e_Speaker	=		0,

			/// <summary>
			/// A microphone.
			/// </summary>
			e_Mic	=			1,
		    /// <summary>
		    /// e_Unknown is 2. Any other int outside 0..2 cast to Icon is an unnamed value.
		    /// </summary>
		    e_Unknown = 2,
		};
        #endregion 
	}
}
