/*
 * Declares a factory whose one call returns a list of declaration sanitisers.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Sanitizers.Factories
{
    public interface ISafetyAndSecurityDeclarationSanitiserFactory
    {
        IList<ISafetyAndSecurityDeclarationSanitiser> GetDeclarationSanitisers();
    }
}
