/*
 * Raises an Alert when the first item of a TIR declaration has no produced documents at all. Items
 * other than number 1, and declarations of any other type, always pass, so the requirement is
 * judged once per declaration through its first item.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.ProducedDocuments
{
    public class ProducedDocumentRequiredRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Alert; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "ProducedDocumentRequiredRule"; }
        }

        public ProducedDocumentRequiredRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsDeclarationItem> Members

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader,
                                          NctsValidationHelper nctsValidationHelper)
        {
            // Item 1 is the only item this rule looks at; any other number passes at once.
            if (recordToValidate.ItemNumber != 1)
            {
                return true;
            }
            if (parentHeader.NctsDeclaration.NctsDeclarationType != NctsDeclarationTypeDataRow.TIR(parentHeader.PersistenceManager))
            {
                return true;
            }
            // Any produced document counts, whatever its code.
            // ProducedDocumentType952RequiredOnceRule is the rule that checks for "952".
            if (recordToValidate.NctsDocuments.Count > 0)
            {
                return true;
            }

            InvalidMessage = string.Format(Properties.Resources.ProducedDocumentRequiredRuleMessageFormat,
                                           recordToValidate.ItemNumber);

            return false;
        }

        #endregion
    }
}
