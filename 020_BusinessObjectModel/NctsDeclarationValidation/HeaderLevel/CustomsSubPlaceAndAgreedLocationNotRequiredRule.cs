/*
 * Rejects, as an Error, a header whose procedure type is not Simplified when it has a customs
 * sub-place together with either form of agreed location (the free-text value or the code).
 */
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class CustomsSubPlaceAndAgreedLocationNotRequiredRule : NctsDeclarationHeaderValidationRuleBase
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
                return "CustomsSubPlaceAndAgreedLocationNotRequiredRule";
            }
        }

        public CustomsSubPlaceAndAgreedLocationNotRequiredRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // A missing procedure type, or the Simplified one looked up through the record's
            // PersistenceManager, lets the rule pass at once.
            if (recordToValidate.ProcedureType.IsBusinessObjectNull() ||
                recordToValidate.ProcedureType == ProcedureTypeDataRow.Simplified(recordToValidate.PersistenceManager)) return true;

            // A blank sub-place passes, whatever the agreed location fields hold.
            if (string.IsNullOrEmpty(recordToValidate.CustomsSubPlace)) return true;
            // Both agreed location fields must be blank to pass here. For example, sub-place "X"
            // with only a code set fails, so this rule covers in one place what the two
            // agreed-location-and-sub-place rules check separately.
            if (string.IsNullOrEmpty(recordToValidate.AgreedLocationOfGoodsCode)
                && string.IsNullOrEmpty(recordToValidate.AgreedLocationOfGoods)) return true;

            InvalidMessage = Properties.Resources.CustomsSubPlaceAndAgreedLocationNotRequiredRuleMessage;
            return false;
        }
    }
}
