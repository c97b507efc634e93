/*
 * Decides whether an object is a T, or derives from it, and if so asks that object for its own
 * error-level validation failures. The non-generic subclass fixes T to the common business object
 * base, so it covers every business object type.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

#endregion

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController
{
    public class BusinessObjectValidationPersistenceBehaviour<T> : IValidationBehaviour
        where T : CYRETIXBusinessObject
    {
        #region Public methods

        /// <summary>
        /// IsAssignableFrom lets subclasses of T pass as well as T itself.
        /// </summary>
        public bool CanValidate(Type type)
        {
            return typeof(T).IsAssignableFrom(type);
        }

        public IEnumerable<IFailedValidationResult> Validate(object businessObject)
        {
            // An object of another type yields an empty array rather than an exception, but the
            // argument must not be null because GetType is called on it.
            if (CanValidate(businessObject.GetType()))
            {
                return ((T)businessObject).ValidateThis(FailedValidationType.Error);
            }
            return new IFailedValidationResult[0];
        }

        #endregion
    }

    /// <summary>
    /// A persistence behaviour implementation that validates all CYRETIXBusinessObject types
    /// </summary>
    public class BusinessObjectValidationPersistenceBehaviour : BusinessObjectValidationPersistenceBehaviour<CYRETIXBusinessObject>
    {
    }
}
