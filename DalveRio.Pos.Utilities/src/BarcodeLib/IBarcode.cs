using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace DalveRio.Pos.Utilities.BarcodeLib
{
    /// <summary>
    /// Interface representing required public methods and properties to be 
    /// implemented by barcode rendering classes.
    /// </summary>
    interface IBarcode
    {
        /// <summary>
        /// Returns the final encoded value.
        /// </summary>
        String Encoded_Value { get; }

        /// <summary>
        /// Optional override value to be used in place of the original raw data.
        /// </summary>
        String RawData { get; }

        /// <summary>
        /// Returns list of any Errors/Warnings generated.
        /// </summary>
        List<String> Errors { get; }

    }
}
