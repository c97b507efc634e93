/*
 * Rejects a header that fills in both the agreed location of goods and the customs sub-place when
 * its procedure type is not Simplified. The failure is reported with Error severity.
 */
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class AgreedLocationOfGoodsAndCustomsSubPlaceNotRequiredRule : NctsDeclarationHeaderValidationRuleBase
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
                return "AgreedLocationOfGoodsAndCustomsSubPlaceNotRequiredRule";
            }
        }

        public AgreedLocationOfGoodsAndCustomsSubPlaceNotRequiredRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // A header with no procedure type, or whose procedure type equals the Simplified row
            // fetched through the header's own PersistenceManager, passes without further checks.
            if (recordToValidate.ProcedureType.IsBusinessObjectNull() ||
                recordToValidate.ProcedureType == ProcedureTypeDataRow.Simplified(recordToValidate.PersistenceManager)) return true;

            // One empty field is enough to pass, so only the two fields filled in together fail.
            if ((string.IsNullOrEmpty(recordToValidate.AgreedLocationOfGoods) ||
                string.IsNullOrEmpty(recordToValidate.CustomsSubPlace))) return true;

            InvalidMessage = Properties.Resources.AgreedLocationOfGoodsAndCustomsSubPlaceNotRequiredRuleMessage;
            return false;
        }
    }
}
