/*
 * Rejects, as an Error, an item that has a consignee when its parent header also has one. Unlike
 * the other item consignee rules, this message carries no item number.
 */
using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Consignee;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Consignee
{
    public class ConsigneeShouldNotBePopulatedOnHeaderAndItemsRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "ConsigneeShouldNotBePopulatedOnHeaderAndItemsRule";
            }
        }

        public ConsigneeShouldNotBePopulatedOnHeaderAndItemsRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper) : base(recordToValidate, nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            // These are the same IsEmpty-based flags as in the populated-on-item rule, checked for
            // each item against the shared header.
            var parentHeaderIsConsigneePopulated = !parentHeader.ConsigneeParty.IsEmpty;
            bool recordToValidateIsConsigneePopulated = !recordToValidate.ConsigneeParty.IsEmpty;

            // Passes when at least one level is empty, so only an item and header that are both
            // populated fail. For example, a header consignee with an empty item party passes.
            if (!recordToValidateIsConsigneePopulated || !parentHeaderIsConsigneePopulated)
            {
                return true;
            }

            InvalidMessage = Properties.Resources.ConsigneeShouldNotBePopulatedOnHeaderAndItemsRuleMessage;
            return false;
        }
    }
}
