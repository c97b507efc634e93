/*
 * Flags, as an Error, an agreed location of goods entered on a header whose procedure type is
 * Simplified. Any other procedure type, or none, is left alone.
 */
using CYRETIX.Sequoia.Common.Validation;


namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class AgreedLocationOfGoodsNotRequiredForSimplifiedProcedureRule : NctsDeclarationHeaderValidationRuleBase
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
                return "AgreedLocationOfGoodsNotRequiredForSimplifiedProcedureRule";
            }
        }

        public AgreedLocationOfGoodsNotRequiredForSimplifiedProcedureRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // The three guards run in order (missing procedure type, a procedure type other than
            // Simplified, then a blank agreed location), and each one passes the rule.
            if (recordToValidate.ProcedureType.IsBusinessObjectNull()) return true;
            if (recordToValidate.ProcedureType != ProcedureTypeDataRow.Simplified(recordToValidate.PersistenceManager)) return true;
            if (string.IsNullOrEmpty(recordToValidate.AgreedLocationOfGoods)) return true;

            // Reached only for a Simplified header with agreed location text; the agreed location
            // code field is not looked at here.
            InvalidMessage = Properties.Resources.AgreedLocationOfGoodsNotRequiredForSimplifiedProcedureRuleMessage;
            return false;
        }
    }
}
