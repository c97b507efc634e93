using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Guarantees.Reference
{
    using System.Linq;

    using Properties;

    /// <summary>
    ///     The guarantee reference number required rule class.
    /// </summary>
    public class GuaranteeReferenceNumberRequiredRule : NctsGuaranteeReferenceRuleBase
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
            get { return "GuaranteeReferenceNumberRequiredRule"; }
        }

        /// <summary>
        ///     Initialises a new instance of the <see cref="GuaranteeReferenceNumberRequiredRule" /> class.
        /// </summary>
        /// <param name="recordToValidate">The record to validate.</param>
        /// <param name="nctsValidationHelper">The NCTS validation helper.</param>
        public GuaranteeReferenceNumberRequiredRule(GuaranteeReference recordToValidate, NctsValidationHelper nctsValidationHelper)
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
            if (parentGuarantee.NctsGuaranteeType.IsBusinessObjectNull())
            {
                return true;
            }

            string guaranteeType = parentGuarantee.NctsGuaranteeType.NctsGuaranteeTypeCode.Trim();

            if (!new[] { "0", "1", "2", "4", "9" }.Contains(guaranteeType))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(recordToValidate.ReferenceNumber))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.GuaranteeReferenceNumberRequiredRuleMessageFormat, guaranteeType);

            return false;
        }
    }
}
