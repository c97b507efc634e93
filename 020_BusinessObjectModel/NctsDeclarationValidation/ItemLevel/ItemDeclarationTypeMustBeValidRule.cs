/*
 * Applies only when the parent declaration's type is the T value. In that case each item must
 * carry one of T1, T2, T2F or T2SM, and any other value fails with the item number. Under any
 * other parent declaration type the item passes at once. The lookup values come from
 * NctsDeclarationTypeDataRow accessors, each given a PersistenceManager.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel
{
    public class ItemDeclarationTypeMustBeValidRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "ItemDeclarationTypeMustBeValidRule";
            }
        }

        public ItemDeclarationTypeMustBeValidRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            // The header's PersistenceManager resolves T here, while the item checks below use the
            // item's own PersistenceManager.
            if (parentHeader.NctsDeclaration.NctsDeclarationType != NctsDeclarationTypeDataRow.T(parentHeader.PersistenceManager))
            {
                return true;
            }

            // Example: parent type T with item type T2F returns true. Parent type T with an item
            // type outside these four falls through to the message.
            if (recordToValidate.NctsDeclarationType == NctsDeclarationTypeDataRow.T1(recordToValidate.PersistenceManager) ||
                recordToValidate.NctsDeclarationType == NctsDeclarationTypeDataRow.T2(recordToValidate.PersistenceManager) ||
                recordToValidate.NctsDeclarationType == NctsDeclarationTypeDataRow.T2F(recordToValidate.PersistenceManager) ||
                recordToValidate.NctsDeclarationType == NctsDeclarationTypeDataRow.T2SM(recordToValidate.PersistenceManager))
            {
                return true;
            }

              InvalidMessage = string.Format(Resources.ItemDeclarationTypeMustBeValidRuleMessageFormat, recordToValidate.ItemNumber);
            return false;
        }
    }
}
