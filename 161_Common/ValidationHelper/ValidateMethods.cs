using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper
{
    /// <summary>
    /// Validation methods, roughly equivalent to [Object].SaveChanges().
    /// </summary>
    public class ValidateMethods
    {
        /// <summary>
        /// Validate a Sequoia domain entity, and throw a fault if it is invalid.
        /// </summary>
        /// <typeparam name="TSequoiaEntity">The type of the Sequoia domain entity.</typeparam>
        /// <typeparam name="TFaultType">The type of the fault to throw if invalid.</typeparam>
        /// <param name="domainObject">The Sequoia domain object.</param>
        /// <param name="validationType">Type of the validation.</param>
        /// <param name="faultReason">The reason for the fault.</param>
        public static void Validate<TSequoiaEntity, TFaultType>(TSequoiaEntity domainObject, ValidationType validationType, string faultReason) where TSequoiaEntity : ISequoiaEntity where TFaultType : IValidationFault, new()
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = validationType,
            };
            var validationResults = domainObject.Validate(validationContext)
                .Select(x => x.ErrorMessage).ToList();

            if (validationResults.Any())
            {
                var validationFault = new TFaultType {ValidationErrors = validationResults};
                throw new FaultException<TFaultType>(validationFault, faultReason);
            }
        }
    }
}
