/*
 * Receives log4net's internal error reports and appends each one as a line to a text file in the
 * current working directory, ignoring any failure to write.
 */
using System;
using System.IO;
using log4net.Core;

namespace DalveRio.Pos.Utilities.Logging
{
    public class Log4NetErrorHandler : IErrorHandler
    {
        private void Log(string message)
        {
            try
            {
                using (var writer =
                    File.AppendText(@"log4net-internal-error.txt"))
                {
                    writer.WriteLine(message);
                    writer.Flush();
                    writer.Close();
                }
            }
            catch
            {
            }
        }

        #region Implementation of IErrorHandler

        public void Error(string message, Exception e, ErrorCode errorCode)
        {
            // The error code is not written; only the message and the exception's message are
            // kept, without the stack trace.
            Log(string.Format("{0} : {1}", message, e.Message));
        }

        public void Error(string message, Exception e)
        {
            Log(string.Format("{0} : {1}", message, e.Message));
        }

        public void Error(string message)
        {
            Log(message);
        }

        #endregion
    }
}
