/*
 * Declares a factory that returns the declaration sanitisers as a list.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization.Factories
{
    public interface IIcsDeclarationSanitiserFactory
    {
        IList<IIcsDeclarationSanitiser> GetDeclarationSanitisers();
    }
}
