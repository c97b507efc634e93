/*
 * An IValidationRule for NCTS declarations that adds a TearDown step.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation
{
    public interface INctsDeclarationValidationRule : IValidationRule
    {
        void TearDown();
    }
}
