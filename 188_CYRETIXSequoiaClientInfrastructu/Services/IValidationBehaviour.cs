namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Provides the behaviour for validating objects with business rules.
    /// </summary>
    /// <remarks>This assumes multiple business rules are attached to a single object.</remarks>
    public interface IValidationBehaviour : IPersistenceBehaviour
    {
        bool CanValidate(Type type);
        IEnumerable<IFailedValidationResult> Validate(object validatedObject);
    }
}
