using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Guarantees.Reference
{
    using Properties;

    /// <summary>
    ///     The other guarantee reference not required rule.
    /// </summary>
    public class OtherGuaranteeReferenceNotRequiredRule : NctsGuaranteeReferenceRuleBase
    {
        /// <summary>
        ///     Gets FailedValidationType.
        /// </summary>
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Alert; }
        }

        /// <summary>
        ///     Gets or sets InvalidMessage.
        /// </summary>
        public override string InvalidMessage { get; set; }

        /// <summary>
        ///     Gets RuleName.
        /// </summary>
        public override string RuleName
        {
            get { return "OtherGuaranteeReferenceNotRequiredRule"; }
        }

        /// <summary>
        ///     Initialises a new instance of the <see cref="OtherGuaranteeReferenceNotRequiredRule" /> class.
        /// </summary>
        /// <param name="recordToValidate">The record to validate.</param>
        /// <param name="nctsValidationHelper">The NCTS validation helper.</param>
        public OtherGuaranteeReferenceNotRequiredRule(GuaranteeReference recordToValidate, NctsValidationHelper nctsValidationHelper)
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
            if (string.IsNullOrEmpty(recordToValidate.ReferenceNumber))
            {
                return true;
            }

            if (string.IsNullOrEmpty(recordToValidate.OtherReference))
            {
                return true;
            }

            InvalidMessage = parentGuarantee.NctsGuaranteeType.IsBusinessObjectNull()
                                  ? Resources.OtherGuaranteeReferenceNotRequiredRuleMessage
                                  : string.Format(Resources.OtherGuaranteeReferenceNotRequiredRuleMessageFormat, parentGuarantee.NctsGuaranteeType.NctsGuaranteeTypeCode);

            return false;
        }
    }
}
