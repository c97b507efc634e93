/*
 * Exception type that adds no members of its own; its constructors are internal, so only code in
 * this assembly can create it.
 */
using System;

namespace CYRETIX.Sequoia.CdsDeclarationService.CustomExceptions
{
    class DeclarationDoesNotExistException : Exception
    {
        internal DeclarationDoesNotExistException() : base() { }
        internal DeclarationDoesNotExistException(string message) : base(message) { }
        internal DeclarationDoesNotExistException(string message, Exception exception) : base(message, exception) { }
    }
}
