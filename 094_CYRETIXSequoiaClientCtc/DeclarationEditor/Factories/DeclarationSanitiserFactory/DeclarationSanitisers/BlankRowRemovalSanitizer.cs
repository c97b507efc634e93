/*
 * Sanitiser that removes blank rows from the declaration view object and then reorders its
 * subordinates, with Priority 10 and false for ExecuteSanitiserWhenValidating.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory.DeclarationSanitisers
{
    public class BlankRowRemovalSanitizer : ICtcDeclarationSanitiser
    {
        public int Priority => 10;
        

        public bool ExecuteSanitiserWhenValidating => false;

        public void Sanitise(CtcDeclarationViewObject viewObjectToSanitise)
        {
            viewObjectToSanitise.RemoveBlankRows();
            viewObjectToSanitise.ReorderSubordinates();
        }
    }
}
