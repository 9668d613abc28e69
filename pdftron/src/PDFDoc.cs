namespace pdftron
{
    using System;

    namespace PDF
    {
        public partial class PDFDoc : System.IDisposable
        {
            /// <summary>
            /// Native document this wrapper refers to; the explicit and the finalizer dispose paths
            /// both end in evo.
            /// </summary>
            internal unsafe nortezo.PDF.PDFDoc* mp_doc;

            /// <summary>
            /// Explicitly closes the current document.
            /// </summary>
            public void Close()
            {
                // Close is the same operation as Dispose, so the document must not be used after
                // Close.
                Dispose();
            }

            /// <summary>
            /// Import a set of pages in a specific range from another PDF document into this document.
            /// </summary>
            /// <param name="pages">The page sets.</param>
            /// <returns>A list containing newly imported pages.</returns>
            public System.Collections.ArrayList ImportPages(System.Collections.ArrayList pages)
            {
                // The two-argument overload is always called with false from here.
                return ImportPages(pages, false);
            }

            /// <summary>
            /// Create an indirect PDF stream from existing data buffer and write it into this
            /// document. 
            /// </summary>
            /// <param name="buf">A data buffer that will be used to initialize the stream data.</param>
            /// <returns>A new PDF Stream Object.</returns>
            public pdftron.SDF.Obj CreateIndirectStream(byte[] buf)
            {
                // Every stream overload delegates to the SDF document behind this PDF, so the new
                // stream is written into the same file.
                return GetSDFDoc().CreateIndirectStream(buf);
            }

            /// <summary>
            /// Create an indirect PDF stream from existing data buffer and write it into this
            /// document. 
            /// </summary>
            /// <param name="buf">A data buffer.</param>
            /// <param name="filter">The associated filter.</param>
            /// <returns>A new PDF Stream Object.</returns>
            public pdftron.SDF.Obj CreateIndirectStream(byte[] buf, pdftron.Filters.Filter filter)
            {
                return GetSDFDoc().CreateIndirectStream(buf, filter);
            }

            /// <summary>
            /// Create an indirect PDF stream from a stream and write it into a PDF document. 
            /// </summary>
            /// <param name="data">A stream that will be used to initialize the stream data.</param>
            /// <returns>A new PDF Stream Object.</returns>
            public pdftron.SDF.Obj CreateIndirectStream(pdftron.Filters.FilterReader data)
            {
                return GetSDFDoc().CreateIndirectStream(data);  
            }

            /// <summary>
            /// Create an indirect PDF stream from a stream and write it into a PDF document. 
            /// </summary>
            /// <param name="data">A stream that will be used to 
            /// initialize the stream data.</param>
            /// <param name="filter">The associated filter.</param>
            /// <returns>A new PDF Stream Object.</returns>
            public pdftron.SDF.Obj CreateIndirectStream(pdftron.Filters.FilterReader data, pdftron.Filters.Filter filter)
            {
                return GetSDFDoc().CreateIndirectStream(data, filter);
            }

            /// <summary>
            /// Flatten annotations: copy the appearance stream onto the page and
            /// remove the entry in the annotations array.
            /// </summary>
            public void FlattenAnnotations()
            {
                FlattenAnnotations(false);
            }

            /// <summary>
            /// Extracts the form fields of this document into an FDF document.
            /// </summary>
            /// <returns>the FDF doc.</returns>
            public pdftron.FDF.FDFDoc FDFExtract()
            {
                // Only form fields are extracted by default. Annotations need e_annots_only,
                // e_both or e_annots_only_no_links.
                return FDFExtract(ExtractFlag.e_forms_only);
            }

            #region Types

            /// <summary>
            /// These values are handed to native code and must not be renumbered. They are declared
            /// from 21 down to 17.
            /// </summary>
            public enum EventType
            {
                e_action_trigger_doc_did_print = 21,
                e_action_trigger_doc_will_print = 20,
                e_action_trigger_doc_did_save = 19,
                e_action_trigger_doc_will_save = 18,
                e_action_trigger_doc_will_close = 17,
            };

            /// <summary>
            /// The values are not contiguous (there is no 3 or 4), so they cannot be walked as a
            /// range.
            /// </summary>
            public enum ExtractFlag
            {
                e_annots_only_no_links = 5,
                e_both = 2,
                e_annots_only = 1,
                e_forms_only = 0
            };

            public enum InsertFlag
            {
                e_insert_goto_bookmark = 2,
                e_insert_bookmark = 1,
                e_none = 0
            };
            #endregion

            #region Internal

            /// <summary>
            /// This object must stay reachable for as long as the document is in use.
            /// </summary>
            internal object mp_keep_alive;

            private void OnDispose()
            {
                // Both references are kept reachable up to this point on the explicit dispose path
                // only.
                System.GC.KeepAlive(mp_keep_alive);
                System.GC.KeepAlive(this);
                evo();
            }

			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected  virtual void Dispose(bool disposing)
            {    
				// On the finalizer path other managed objects may already have been collected, so
				// evo is called directly without touching mp_keep_alive.
				if ( disposing )  
                    OnDispose(); 
				else {
                    evo();
				}
			}
			

            public  void Dispose()
            {   
                Dispose(true);
                // Dispose has already run, so the finalizer must not repeat it.
                System.GC.SuppressFinalize(this);
            }


            #endregion
        }
    }
}
