using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Validation.ObjectIntegrity
{
    public abstract class ObjectIntegrityValidationRuleBase<T> : IObjectIntegrityValidationRule, IObjectIntegrityValidationRule<T> where T : ISequoiaEntity
    {
        public abstract string PropertyName { get; }
        public abstract string ErrorMessage { get; }

        protected Microsoft.Practices.Unity.IUnityContainer Container { get; private set; }

        #region Constructors

        protected ObjectIntegrityValidationRuleBase(Microsoft.Practices.Unity.IUnityContainer container)
        {
            Container = container;
        }

        #endregion

        /// <summary>
        /// This method performs validation. Override to provide validation logic for the property.
        /// </summary>
        /// <param name="instance">The instance to be validated.</param>
        /// <param name="proposedValue">The new value for the specified property.</param>
        public abstract bool Validate(T instance, object proposedValue);

        #region Implementation of IObjectIntegrityValidationRule

        /// <summary>
        /// This method runs the validation logic by calling the abstract method from the <see cref="ObjectIntegrityValidationRuleBase{T}" />.
        /// </summary>
        /// <param name="instance">The instance to be checked</param>
        /// <param name="proposedValue">The proposed value of the specified property.</param>
        /// <returns>A <see cref="IValidationError" /> with the error information, or <c>null</c> if validation passes.</returns>
        public IValidationError Validate(object instance, object proposedValue)
        {
            var validSuccessfully = Validate((T)instance, proposedValue);
            
            if(!validSuccessfully)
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
