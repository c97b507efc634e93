using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Guarantees.Reference
{
    using Properties;

    /// <summary>
    /// The guarantee reference number length rule.
    /// </summary>
    public class GuaranteeReferenceNumberLengthRule : NctsGuaranteeReferenceRuleBase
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
            get { return "GuaranteeReferenceNumberLengthRule"; }
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="GuaranteeReferenceNumberLengthRule"/> class.
        /// </summary>
        /// <param name="recordToValidate">The record to validate.</param>
        /// <param name="nctsValidationHelper">The NCTS validation helper.</param>
        public GuaranteeReferenceNumberLengthRule(GuaranteeReference recordToValidate, NctsValidationHelper nctsValidationHelper)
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

            if (parentGuarantee.NctsGuaranteeType == NctsGuaranteeTypeDataRow.FlatRateVoucher(parentGuarantee.PersistenceManager))
            {
                return true;
            }

            if (string.IsNullOrEmpty(recordToValidate.ReferenceNumber))
            {
                return true;
            }

            if (recordToValidate.ReferenceNumber.Length <= 17)
            {
                return true;
            }

            InvalidMessage = Resources.GuaranteeReferenceNumberLengthRuleMessage;

            return false;
        }
    }
}
