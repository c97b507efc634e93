/*
 * Declares a second internal exception type with the same three constructors, adding nothing
 * beyond what Exception provides.
 */
using System;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    /// <summary>
    /// Being internal, code outside this assembly can catch it only as a plain Exception.
    /// </summary>
    internal class UnexpectedHeliosEventNameException : Exception
    {
        public UnexpectedHeliosEventNameException()
        {
        }

        public UnexpectedHeliosEventNameException(string message)
            : base(message)
        {
        }

        public UnexpectedHeliosEventNameException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
