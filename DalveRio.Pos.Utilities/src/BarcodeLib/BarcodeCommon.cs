namespace DalveRio.Pos.Utilities.BarcodeLib
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    #endregion using

    /// <summary>
    /// Common methods of barcoding class
    /// </summary>
    internal abstract class BarcodeCommon {

	#region Protected Variables
        protected string Raw_Data = "";		
        protected List<string> _Errors = new List<string>();
		#endregion

        /// <summary>
        /// Returns unencoded data
        /// </summary>
        public string RawData {
            get { return Raw_Data; }
        }

        /// <summary>
        /// Returns Errors if any are present
        /// </summary>
        public List<string> Errors {
            get { return _Errors; }
        }

        /// <summary>
        /// Add presenting error to the Errors stack
        /// </summary>
        /// <param name="ErrorMessage">Error message to post to Warning</param>
        public void Error(string ErrorMessage) {
            // Records the message and then always throws, so no caller continues past a reported
            // error; the message stays in Errors after the exception.
            _Errors.Add(ErrorMessage);
            throw new Exception(ErrorMessage);
        }

        /// <summary>
        /// Determines if string contains only digits
        /// </summary>
        /// <param name="Data">String sample</param>
        /// <returns>Returns True (and exception if set) if string contains only digits</returns>
        internal static bool CheckNumericOnly(string Data) {
            // examine numeric only regardless of case
            bool Result = Regex.IsMatch(Data, @"^\d+$", RegexOptions.Compiled);
            // The pattern needs at least one character, so an empty string returns false. \d also
            // matches non-ASCII Unicode digits.
            return Result;
        }
    }
}
