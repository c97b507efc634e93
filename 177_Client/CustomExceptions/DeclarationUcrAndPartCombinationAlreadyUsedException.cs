// Written for the build: the client-side exception that the CDS worksheet module's transitional data controller (184) throws
// when the service answers DeclarationUcrAndPartCombinationAlreadyUsedFault, and the CDS declaration editor (129) catches.
using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.CustomExceptions
{
    public class DeclarationUcrAndPartCombinationAlreadyUsedException : Exception
    {
        public DeclarationUcrAndPartCombinationAlreadyUsedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
