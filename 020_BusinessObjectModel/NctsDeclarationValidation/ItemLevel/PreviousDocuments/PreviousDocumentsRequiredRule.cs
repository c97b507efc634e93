/*
 * Two Alert rules run per declaration item, weighing the item's previous documents against the
 * declaration type and the country of the departure customs office. PreviousDocumentsRequiredRule
 * wants at least one previous document for a T2 or T2F item or declaration departing from a
 * country in the "EFTA" group. PreviousDocumentTypeRequiredRule applies to a T2 item or
 * declaration departing from a country outside the "EU" group. For those it wants
 * PreviousDocumentTypeRequiredPsuedoRule to have flagged a listed previous-document type for the
 * item, and it reads and clears that flag, so it must follow the pseudo rule for the same item.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.PreviousDocuments
{
    public class PreviousDocumentsRequiredRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Alert; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "PreviousDocumentsRequiredRule"; }
        }

        public PreviousDocumentsRequiredRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsDeclarationItem> Members

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader,
                                          NctsValidationHelper nctsValidationHelper)
        {
            // Any previous document at all satisfies this rule; their types are not examined here.
            if (recordToValidate.NctsPreviousDocuments.Count > 0)
            {
                return true;
            }
            // The type can come from the item or from the whole declaration, and the rule does not
            // apply unless one of them is T2 or T2F. For example, a T2F declaration applies even
            // when the item's own type is neither.
            if (!(recordToValidate.NctsDeclarationType == NctsDeclarationTypeDataRow.T2(recordToValidate.PersistenceManager) ||
                 recordToValidate.NctsDeclarationType == NctsDeclarationTypeDataRow.T2F(recordToValidate.PersistenceManager) ||
                 parentHeader.NctsDeclaration.NctsDeclarationType == NctsDeclarationTypeDataRow.T2(recordToValidate.PersistenceManager) ||
                 parentHeader.NctsDeclaration.NctsDeclarationType == NctsDeclarationTypeDataRow.T2F(recordToValidate.PersistenceManager)))
            {
                return true;
            }

            // Without an office or its country there is nothing to test, so the rule passes.
            if (BusinessObjectFunctions.IsBusinessObjectNull(parentHeader.DepartureEuCustomsOffice) ||
                BusinessObjectFunctions.IsBusinessObjectNull(parentHeader.DepartureEuCustomsOffice.Country))
            {
                return true;
            }
            // Only departure countries in the "EFTA" group lead to the failure below.
            if (!parentHeader.DepartureEuCustomsOffice.Country.IsMemberOfCountryGroup("EFTA"))
            {
                return true;
            }

            InvalidMessage = string.Format(Properties.Resources.PreviousDocumentsRequiredRuleMessageFormat,
                                           recordToValidate.ItemNumber);

            return false;
        }

        #endregion
    }

    public class PreviousDocumentTypeRequiredRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Alert; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "PreviousDocumentTypeRequiredRule"; }
        }

        public PreviousDocumentTypeRequiredRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsDeclarationItem> Members

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader,
                                          NctsValidationHelper nctsValidationHelper)
        {
            // The flag is read and then reset before any early return, so each item starts from
            // false whatever the outcome. Without the reset, one item's flagged document would
            // satisfy the check for every later item.
            var recordExists = nctsValidationHelper.DocumentRecordForNotEuT2Exists;
            nctsValidationHelper.DocumentRecordForNotEuT2Exists = false;

            if (recordExists)
            {
                return true;
            }
            var pm = recordToValidate.PersistenceManager;
            // Unlike PreviousDocumentsRequiredRule, only T2 counts here, not T2F.
            if (parentHeader.NctsDeclaration.NctsDeclarationType != NctsDeclarationTypeDataRow.T2(pm) &&
                recordToValidate.NctsDeclarationType != NctsDeclarationTypeDataRow.T2(pm))
            {
                return true;
            }
            if (BusinessObjectFunctions.IsBusinessObjectNull(parentHeader.DepartureEuCustomsOffice) ||
                BusinessObjectFunctions.IsBusinessObjectNull(parentHeader.DepartureEuCustomsOffice.Country))
            {
                return true;
            }
            // The rule fails only when the departure country is outside the "EU" group.
            if (parentHeader.DepartureEuCustomsOffice.Country.IsMemberOfCountryGroup("EU"))
            {
                return true;
            }

            InvalidMessage = string.Format(Properties.Resources.PreviousDocumentTypeRequiredRuleMessageFormat,
                                           recordToValidate.ItemNumber);

            return false;
        }

        #endregion
    }


}
