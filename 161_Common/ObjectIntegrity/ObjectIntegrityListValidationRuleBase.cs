using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Validation.ObjectIntegrity
{
    public abstract class ObjectIntegrityListValidationRuleBase<TContainingType, TListItemType> : IObjectIntegrityListValidationRule, IObjectIntegrityListValidationRule<TContainingType, TListItemType> where TContainingType : ISequoiaEntity where TListItemType : ISequoiaEntity
    {
        public abstract ListMethodToValidate MethodToValidate { get; }
        public abstract string ErrorMessage { get; }

        protected Microsoft.Practices.Unity.IUnityContainer Container { get; private set; }

        #region Constructors

        protected ObjectIntegrityListValidationRuleBase(Microsoft.Practices.Unity.IUnityContainer container)
        {
            Container = container;
        }

        #endregion

        /// <summary>
        /// This method performs validation. Override to provide validation logic for the property.
        /// </summary>
        /// <param name="instance">The instance to be validated.</param>
        /// <param name="listItemToCheck">The list item to be checked</param>
        /// <param name="listToValidate">The list to validate</param>
        public abstract bool DoValidate(TContainingType instance, object listItemToCheck, IList<TListItemType> listToValidate);

        #region Implementation of IObjectIntegrityListValidationRule

        /// <summary>
        /// This method runs the validation logic.
        /// </summary>
        /// <param name="instance">The instance to be checked</param>
        /// <param name="listItemToCheck">The new item that listToValidate would contain</param>
        /// <param name="listToValidate">The list to validate</param>
        /// <returns>A <see cref="IValidationError" /> with the error information, or <c>null</c> if validation passes.</returns>
        public IValidationError Validate(object instance, object listItemToCheck, IList<object> listToValidate)
        {
            var validSuccessfully = DoValidate((TContainingType) instance, listItemToCheck, listToValidate.Cast<TListItemType>().ToList());

            if (!validSuccessfully)
            {
                return new ValidationError(
                    ValidationLevel.Error,
                    ErrorMessage,
                    GetType().FullName
                    );
            }

            return null; //if we got here then the object passed validation.
        }

        #endregion
    }
}
