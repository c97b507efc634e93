/*
 * Passes the public properties of the wrapped declaration entity, read by reflection on its
 * runtime type, together with the entity itself, to
 * SequoiaEntityEmptyStringToNullConverter.ConvertEmptyStringsToNull. It has Priority 500 and
 * reports false for ExecuteSanitiserWhenValidating.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.StringHandling;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory.DeclarationSanitisers
{
    public class DeclarationEmptyStringToNullSanitiser : ICtcDeclarationSanitiser
    {
        public int Priority => 500;
        public bool ExecuteSanitiserWhenValidating => false;
        public void Sanitise(CtcDeclarationViewObject viewObjectToSanitise)
        {
            var declarationToSanitise = viewObjectToSanitise.WrappedEntity;
            SequoiaEntityEmptyStringToNullConverter.ConvertEmptyStringsToNull(declarationToSanitise.GetType().GetProperties(), declarationToSanitise);
        }
    }
}
