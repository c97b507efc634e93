using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Guarantees.Reference
{

    /// <summary>
    /// The guarantee reference details counter psuedo rule.
    /// </summary>
    public class GuaranteeReferenceDetailsCounterPsuedoRule : NctsGuaranteeReferenceRuleBase
    {
        /// <summary>
        /// Gets FailedValidationType.
        /// </summary>
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Alert; }
        }

        /// <summary>
        /// Gets or sets InvalidMessage.
        /// </summary>
        public override string InvalidMessage { get; set; }

        /// <summary>
        /// Gets RuleName.
        /// </summary>
        public override string RuleName
        {
            get { return "GuaranteeReferenceDetailsCounterPsuedoRule"; }
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="GuaranteeReferenceDetailsCounterPsuedoRule"/> class.
        /// </summary>
        /// <param name="recordToValidate">The record to validate.</param>
        /// <param name="nctsValidationHelper">The NCTS validation helper.</param>
        public GuaranteeReferenceDetailsCounterPsuedoRule(GuaranteeReference recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        /// <summary>
        /// The do validation.
        /// </summary>
        /// <param name="recordToValidate">The record to validate.</param>
        /// <param name="parentGuarantee">The parent guarantee.</param>
        /// <param name="parentHeader">The parent header.</param>
        /// <param name="nctsValidationHelper">The NCTS validation helper.</param>
        /// <returns>The result.</returns>
        public override bool DoValidation(GuaranteeReference recordToValidate, Guarantee parentGuarantee, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            nctsValidationHelper.NumberOfGuaranteeReferences++;

            return true;
        }
    }
}
