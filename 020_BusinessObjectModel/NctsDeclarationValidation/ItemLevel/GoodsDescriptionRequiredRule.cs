/*
 * Requires every item to carry a goods description. A null or empty GoodsDescription fails as an
 * Error with the item number in the message, and anything else passes, including whitespace only.
 * No other record, header field or helper state is consulted, so the check applies to each item
 * unconditionally.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel
{
    public class GoodsDescriptionRequiredRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
    {
        public override FailedValidationType FailedValidationType
        {
            get
            {
                return FailedValidationType.Error;
            }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get
            {
                return "GoodsDescriptionRequiredRule";
            }
        }

        public GoodsDescriptionRequiredRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            if (!string.IsNullOrEmpty(recordToValidate.GoodsDescription))
            {
                return true;
            }

            // InvalidMessage is written only on this failing path, so a passing call leaves any
            // earlier text untouched.
            InvalidMessage = string.Format(Resources.GoodsDescriptionRequiredRuleMessage, recordToValidate.ItemNumber);
            return false;
        }
    }
}
