/*
 * Records, rather than judges, whether an item carries a previous document of one of seven listed
 * types (T2, T2L, T2F, T2LF, T2CIM, T2TIR, T2ATA), and always passes. On a match it sets
 * DocumentRecordForNotEuT2Exists on the shared NctsValidationHelper.
 * PreviousDocumentTypeRequiredRule later reads and clears that flag for the item, so this rule has
 * to run over an item's previous documents before that item rule.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.PreviousDocuments
{
    public class PreviousDocumentTypeRequiredPsuedoRule : NctsDeclarationItemChildValidationRuleBase<NctsPreviousDocument>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Alert; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "PreviousDocumentTypeRequiredPsuedoRule"; }
        }

        public PreviousDocumentTypeRequiredPsuedoRule(NctsDeclarationItem parentItem, NctsPreviousDocument recordToValidate,
                                           NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsPreviousDocument> Members

        public override bool DoValidation(NctsPreviousDocument recordToValidate, NctsDeclarationItem parentItem,
                                          NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            // Each type-row accessor takes the document's PersistenceManager, so it is fetched
            // once here and passed to all seven.
            var pm = recordToValidate.PersistenceManager;

            if (recordToValidate.NctsPreviousDocumentType == NctsPreviousDocumentTypeDataRow.T2(pm) ||
                recordToValidate.NctsPreviousDocumentType == NctsPreviousDocumentTypeDataRow.T2L(pm) ||
                recordToValidate.NctsPreviousDocumentType == NctsPreviousDocumentTypeDataRow.T2F(pm) ||
                recordToValidate.NctsPreviousDocumentType == NctsPreviousDocumentTypeDataRow.T2LF(pm) ||
                recordToValidate.NctsPreviousDocumentType == NctsPreviousDocumentTypeDataRow.T2CIM(pm) ||
                recordToValidate.NctsPreviousDocumentType == NctsPreviousDocumentTypeDataRow.T2TIR(pm) ||
                recordToValidate.NctsPreviousDocumentType == NctsPreviousDocumentTypeDataRow.T2ATA(pm))
            {
                // The flag is only ever set to true here. One matching document among several is
                // enough, and a later non-matching document does not clear it.
                nctsValidationHelper.DocumentRecordForNotEuT2Exists = true;
            }

            return true;
        }

        #endregion
    }
}
