/*
 * Exception carrying only a message, passed straight to the base Exception.
 */
using System;

namespace CYRETIX.Sequoia.Client.Infrastructure
{
    public class InvalidUriFormatException : Exception
    {
        public InvalidUriFormatException(string message)
            : base(message)
        {
          
        }
    }
}
