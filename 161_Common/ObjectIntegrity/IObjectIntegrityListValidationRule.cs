using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Validation.ObjectIntegrity
{
    /// <summary>
    /// Defines a list validation rule.
    /// </summary>
    /// <remarks>
    /// <para>Implement this interface to define a list validation rule</para>.
    /// </remarks>
    public interface IObjectIntegrityListValidationRule
    {
        ListMethodToValidate MethodToValidate { get; }
        IValidationError Validate(object instance, object listItemToCheck, IList<object> listToValidate);
    }
}
