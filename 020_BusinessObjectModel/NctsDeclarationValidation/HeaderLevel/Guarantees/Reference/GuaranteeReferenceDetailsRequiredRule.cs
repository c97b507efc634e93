using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Guarantees.Reference
{
    using System.Linq;

    using Properties;

    /// <summary>
    ///     The guarantee reference details required rule class.
    /// </summary>
    public class GuaranteeReferenceDetailsRequiredRule : NctsDeclarationHeaderChildValidationRuleBase<Guarantee>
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
            get { return "GuaranteeReferenceDetailsRequiredRule"; }
        }

        /// <summary>
        ///     Initialises a new instance of the <see cref="GuaranteeReferenceDetailsRequiredRule" /> class.
        /// </summary>
        /// <param name="recordToValidate">The record to validate.</param>
        /// <param name="nctsValidationHelper">The NCTS validation helper.</param>
        public GuaranteeReferenceDetailsRequiredRule(Guarantee recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        /// <summary>
        /// The do validation.
        /// </summary>
        /// <param name="recordToValidate">The record to validate.</param>
        /// <param name="parentHeader">The parent header.</param>
        /// <param name="nctsValidationHelper">The NCTS validation helper.</param>
        /// <returns>The result.</returns>
        public override bool DoValidation(Guarantee recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            int lastCount = nctsValidationHelper.NumberOfGuaranteeReferences;

            nctsValidationHelper.NumberOfGuaranteeReferences = 0;

            if (lastCount > 0)
            {
                return true;
            }

            if (recordToValidate.NctsGuaranteeType.IsBusinessObjectNull())
            {
                return true;
            }

            string guaranteeType = recordToValidate.NctsGuaranteeType.NctsGuaranteeTypeCode.Trim();

            if (!new[] { "0", "1", "2", "4", "9", "B" }.Contains(guaranteeType))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.GuaranteeReferenceDetailsRequiredRuleMessageFormat, guaranteeType);

            return false;
        }
    }
}
