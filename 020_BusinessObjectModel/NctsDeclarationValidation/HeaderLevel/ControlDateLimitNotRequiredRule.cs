/*
 * Rejects, as an Error, a control date limit on a header whose procedure type is not Simplified. A
 * header without a control date limit always passes.
 */
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class ControlDateLimitNotRequiredRule : NctsDeclarationHeaderValidationRuleBase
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
                return "ControlDateLimitNotRequiredRule";
            }
        }

        public ControlDateLimitNotRequiredRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // With no date there is nothing to check, whatever the procedure type.
            if (!recordToValidate.ControlDateLimit.HasValue)
            {
                return true;
            }

            // Unlike the sibling rules, there is no separate guard for a missing procedure type. A
            // date with any procedure type that does not compare equal to the Simplified row
            // reaches the failure.
            if (recordToValidate.ProcedureType == ProcedureTypeDataRow.Simplified(recordToValidate.PersistenceManager))
            {
                return true;
            }

            InvalidMessage = Properties.Resources.ControlDateLimitNotRequiredRuleMessage;
            return false;
        }
    }
}
