using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm
{
    /// <summary>
    /// Ensures the CDS Additional Information Record Description is populated
    /// </summary>
    public class CdsAdditionalInformationRecordDescriptionIsMandatoryRule : OnDemandValidationRuleBase<ICrmCdsAdditionalInformation>
    {
        /// <summary>
        /// The validation types that this rule applies to
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        /// <summary>
        /// The level of validation error if this rule fails
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// The message to return if this rule fails
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.CrmCdsAdditionalInformationRecordDescriptionValidationRuleErrorMessage; }
        }

        /// <summary>
        /// Do the validation checks for the object.
        /// </summary>
        /// <param name="objectToValidate">The object to run validation against</param>
        /// <param name="context">The validation context, if required</param>
        /// <returns>
        /// Return true/false depending on whether the objectToValidate passes the validation.
        /// </returns>
        public override bool DoValidation(ICrmCdsAdditionalInformation objectToValidate, IValidationContext context)
        {
            var result = !string.IsNullOrEmpty(objectToValidate.RecordDescription);
            return result;
        }
    }
}
