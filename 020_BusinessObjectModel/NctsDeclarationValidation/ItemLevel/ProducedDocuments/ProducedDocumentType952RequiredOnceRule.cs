/*
 * Checks that the first item of a TIR declaration carries exactly one produced document with code
 * "952". ProducedDocumentType952RequiredOncePsuedoRule runs over an item's produced documents and
 * adds one to ProducedDocumentCode952Count on the shared NctsValidationHelper for each such
 * document. ProducedDocumentType952RequiredOnceRule then reads and zeroes that count for the item.
 * The pseudo rule must therefore finish an item's documents before the item rule runs for that
 * item.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.ProducedDocuments
{
    public class ProducedDocumentType952RequiredOnceRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Alert; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "ProducedDocumentType952RequiredOnceRule"; }
        }

        public ProducedDocumentType952RequiredOnceRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsDeclarationItem> Members

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader,
                                          NctsValidationHelper nctsValidationHelper)
        {
            // The count is cleared before any early return, so every item, not only item 1, leaves
            // a zero count behind and the next item's tally starts fresh.
            var count952 = nctsValidationHelper.ProducedDocumentCode952Count;
            nctsValidationHelper.ProducedDocumentCode952Count = 0;

            if (recordToValidate.ItemNumber != 1)
            {
                return true;
            }
            // Exactly one passes, while zero and two or more both go on to the type check.
            if (count952 == 1)
            {
                return true;
            }
            if (parentHeader.NctsDeclaration.NctsDeclarationType != NctsDeclarationTypeDataRow.TIR(parentHeader.PersistenceManager))
            {
                return true;
            }

            // Zero selects the missing-document message, and any other count selects the
            // repeated-document one. For example, a TIR declaration whose item 1 holds two "952"
            // documents gets count952 = 2 and the multiple-occurrence message.
            InvalidMessage = string.Format(count952 == 0
                                               ? Properties.Resources.ProducedDocumentType952RequiredOnceRuleZeroOccuranceMessageFormat
                                               : Properties.Resources.ProducedDocumentType952RequiredOnceRuleMultipleOccuranceMessageFormat,
                                           recordToValidate.ItemNumber);

            return false;
        }

        #endregion
    }
    /// <summary>
    /// Tallying half of the pair: it never fails and only counts documents whose produced-document
    /// code is "952".
    /// </summary>
    public class ProducedDocumentType952RequiredOncePsuedoRule : NctsDeclarationItemChildValidationRuleBase<NctsDocument>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Alert; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "ProducedDocumentType952RequiredOncePsuedoRule"; }
        }

        public ProducedDocumentType952RequiredOncePsuedoRule(NctsDeclarationItem parentItem, NctsDocument recordToValidate,
                                           NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsDocument> Members

        public override bool DoValidation(NctsDocument recordToValidate, NctsDeclarationItem parentItem,
                                          NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.NctsProducedDocumentCode))
            {
                return true;
            }
            if (recordToValidate.NctsProducedDocumentCode.Code != "952")
            {
                return true;
            }

            // Each matching document adds one, so duplicates are counted separately.
            nctsValidationHelper.ProducedDocumentCode952Count++;

            return true;
        }

        #endregion
    }
}
