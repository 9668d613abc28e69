/*
 * Declares a public Hilite class in pdftron.PDF that holds no state.
 */
using pdftron;
using pdftron.Common;
using pdftron.SDF;
using pdftron.PDF;

namespace pdftron
{
    namespace PDF
    {
        public class Hilite
        {
            /// <summary>
            /// The constructor takes no arguments and sets nothing.
            /// </summary>
            public Hilite()
            {

            }
        }
    }
}
