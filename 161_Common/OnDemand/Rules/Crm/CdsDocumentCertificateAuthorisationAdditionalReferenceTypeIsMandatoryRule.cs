using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm
{
    using System.Collections;
    using Entities.Crm;

    /// <summary>
    /// The CdsDocumentCertificateAuthorisationAdditionalReferenceTypeIsMandatoryRule class.
    /// </summary>
    public class CdsDocumentCertificateAuthorisationAdditionalReferenceTypeIsMandatoryRule : OnDemandValidationRuleBase<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>
    {
        public override IEnumerable<ValidationType> ValidationTypes { get { yield return ValidationType.Edit;
			yield return ValidationType.Commit;yield return ValidationType.Send;} }

        /// <summary>
        /// Returns the validation level of the rule.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Returns the validation error message of the rule.
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.CrmCdsDocumentCertificateAuthorisationAdditionalReferenceTypeValidationRuleErrorMessage; }
        }

        /// <summary>
        /// Perform the business rule validation.
        /// </summary>
        /// <param name="objectToValidate">The additional reference to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <returns><value>true</value> if the resource satisfies the rule, <value>false</value> otherwise.</returns>
        public override bool DoValidation(ICrmCdsDocumentCertificateAuthorisationAdditionalReference objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.Type);
        }
    }
}
