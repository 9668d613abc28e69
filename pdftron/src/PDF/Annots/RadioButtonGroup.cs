using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.PDF;

namespace pdftron.PDF.Annots
{
    /** @ingroup (RadioButtonGroup)
     *  @brief Used to create and modify Radio Button Groups.
     *
     *  \htmlonly
     *  <table><tr><td align="left" valign="top" bgcolor="#FFFFCC">
     *  \endhtmlonly 
     *  <HR>
     *  NOTE: A Radio Button Group is a typical use of a group of Widget annotations and
     *  fields. Users of the DalveNor SDK are under no obligation to use these classes to
     *  accomplish the creation and manipulation of a Radio Button Group.
     *  <HR>
     *  \htmlonly
     *  </td></tr></table>
     *  \endhtmlonly 
     */
    public partial class RadioButtonGroup : IDisposable
    {
        internal unsafe nortezo.PDF.Annots.RadioButtonGroup* mp_imp;
        /// <summary>
        /// Any object stored here stays reachable for as long as this wrapper is.
        /// </summary>
        internal object mp_keep_alive;

        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Explicit disposal goes through Destruct, which only calls Destroy, so both paths
            // release the same way. There is no base class to notify.
            if (disposing)
            {
                Destruct(); 
            }
            else
            {
                // Called by the garbage collector: release the unmanaged resources only.
                Destroy();
            }
        }

        /// <summary>
        /// Destroys a RadioButtonGroup widgets field.
        /// </summary>		
        public void Dispose()
        {
            // If Dispose(true) throws, the SuppressFinalize call below is not reached.
            Dispose(true);
		 
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
    }
}
