/*
 * An IValidationRule for NCTS arrival that adds a TearDown step.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    public interface INctsArrivalValidationRule : IValidationRule
    {
        void TearDown();
    }
}
