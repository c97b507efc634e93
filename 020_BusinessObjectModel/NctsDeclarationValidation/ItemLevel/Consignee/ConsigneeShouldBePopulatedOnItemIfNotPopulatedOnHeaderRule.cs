/*
 * Requires, as an Error, that a consignee appears on at least one level, either the item or its
 * parent header. When neither has one, the message names the item number.
 */
using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Consignee;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Consignee
{
    public class ConsigneeShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "ConsigneeShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule";
            }
        }

        public ConsigneeShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper) : base(recordToValidate, nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            // Both flags come from the party's IsEmpty property, so a party counts as populated
            // whenever IsEmpty is false.
            var parentHeaderIsConsigneePopulated = !parentHeader.ConsigneeParty.IsEmpty;
            bool recordToValidateIsConsigneePopulated = !recordToValidate.ConsigneeParty.IsEmpty;

            // A consignee on either level passes. Together with the rule that rejects a consignee
            // on both levels, exactly one level must carry it for both rules to pass.
            if (recordToValidateIsConsigneePopulated || parentHeaderIsConsigneePopulated)
            {
                return true;
            }

            InvalidMessage = string.Format(Properties.Resources.ConsigneeShouldBePopulatedOnItemIfNotPopulatedOnHeaderRuleMessage, recordToValidate.ItemNumber);
            return false;
        }
    }
}
