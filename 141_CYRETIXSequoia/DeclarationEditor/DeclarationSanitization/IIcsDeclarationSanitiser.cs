/*
 * Declares a sanitiser that acts on a declaration view object, with an integer priority and a
 * run-when-validating flag.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization
{
    public interface IIcsDeclarationSanitiser
    {
        int Priority { get; }

        void Sanitise(IcsDeclarationViewObject viewObjectToSanitise);

        bool ExecuteSanitiserWhenValidating { get; }
    }
}
