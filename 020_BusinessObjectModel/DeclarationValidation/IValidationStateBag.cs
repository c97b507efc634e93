/*
 * Carries keyed values of four kinds as mutable string-keyed dictionaries. TaxPaymentMethodTypes
 * nests an int-to-bool dictionary under each string key.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation
{
    public interface IValidationStateBag
    {
        Dictionary<string, bool> BooleanValues { get; }
        Dictionary<string, Dictionary<int, bool>> TaxPaymentMethodTypes { get; }
        Dictionary<string, decimal> DecimalValues { get; }
        Dictionary<string, string> StringValues { get; }
    }
}
