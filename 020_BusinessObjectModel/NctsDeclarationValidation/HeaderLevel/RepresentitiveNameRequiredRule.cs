/*
 * Requires a representative name, as an Error, whenever a representative capacity has been entered
 * on the header.
 */
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class RepresentitiveNameRequiredRule : NctsDeclarationHeaderValidationRuleBase
    {
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Error; }
        }

        public override string InvalidMessage
        {
            get;
            set;
        }

        public override string RuleName
        {
            get
            {
                return "RepresentitiveNameRequiredRule";
            }
        }

        public RepresentitiveNameRequiredRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // When the capacity is null or empty, the name is optional and the rule passes.
            if (string.IsNullOrEmpty(recordToValidate.RepresentativeCapacity)) return true;
            // A capacity with a non-empty name passes, and a capacity with a name that is null or
            // "" fails. The reverse case, a name without a capacity, passes this rule.
            if (!string.IsNullOrEmpty(recordToValidate.RepresentativeName)) return true;

            InvalidMessage = Properties.Resources.RepresentitiveNameRequiredRuleMessage;
            return false;
        }
    }
}
