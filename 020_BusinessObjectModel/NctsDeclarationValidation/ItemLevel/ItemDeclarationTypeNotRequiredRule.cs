/*
 * Mirror of the must-be-valid rule: an item may carry its own declaration type only when the
 * parent declaration's type is T. Under any other parent type, the item passes only if its
 * NctsDeclarationType is null by IsBusinessObjectNull, and otherwise fails with the item number.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel
{
    public class ItemDeclarationTypeNotRequiredRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "ItemDeclarationTypeNotRequiredRule";
            }
        }

        public ItemDeclarationTypeNotRequiredRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            // T is resolved here through the item's PersistenceManager rather than the header's.
            // Example: a parent of type T1 with the item type set fails; the same parent with the
            // item type null passes; a parent of type T passes whatever the item holds.
            if (parentHeader.NctsDeclaration.NctsDeclarationType == NctsDeclarationTypeDataRow.T(recordToValidate.PersistenceManager))
            {
                return true;
            }

            if(BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.NctsDeclarationType))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.ItemDeclarationTypeNotRequiredRuleMessageFormat, recordToValidate.ItemNumber);
            return false;
        }
    }
}
