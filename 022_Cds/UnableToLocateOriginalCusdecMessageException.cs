/*
 * Declares an internal exception type with the three usual Exception constructors: no arguments, a
 * message, or a message with an inner exception.
 */
using System;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    internal class UnableToLocateOriginalCusdecMessageException : Exception
    {
        public UnableToLocateOriginalCusdecMessageException()
        {
        }

        public UnableToLocateOriginalCusdecMessageException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception available as InnerException.
        /// </summary>
        public UnableToLocateOriginalCusdecMessageException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
