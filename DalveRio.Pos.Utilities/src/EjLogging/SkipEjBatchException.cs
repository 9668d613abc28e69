/*
 * Thrown by a batch handler to move its file aside instead of retrying.
 */
using System;

namespace DalveRio.Pos.Utilities.EjLogging
{
    public class SkipEjBatchException : Exception
    {
        public SkipEjBatchException(Exception x) : base("Batch skipped due to error.", x)
        {
        }


    }
}
