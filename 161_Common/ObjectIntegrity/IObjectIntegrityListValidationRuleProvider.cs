using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.ObjectIntegrity
{
    /// <summary>
    /// Defines a ValidationRuleProvider.
    /// </summary>
    /// <remarks>
    /// Validation rule provider are the classes responsible for returning a list of validation rules when asked for a specific object.
    /// <para>Implement this interface to define a validation rule provider that's applicable to all properties of a specific type.</para>.
    /// </remarks>
    public interface IObjectIntegrityListValidationRuleProvider
    {
        Type TypeRulesAreProvidedFor { get; }
        string PropertyRulesAreProvidedFor { get; }
        IEnumerable<IObjectIntegrityListValidationRule> GetValidationRules(ListMethodToValidate methodToValidate);
    }
}
