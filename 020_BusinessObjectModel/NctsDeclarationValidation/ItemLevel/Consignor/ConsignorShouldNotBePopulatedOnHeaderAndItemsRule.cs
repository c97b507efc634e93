/*
 * Forbids a consignor on both levels at once. An item fails when its own ConsignorParty is not
 * empty and the parent header's ConsignorParty is also filled. Unlike most item rules here, the
 * message is a fixed resource string with no item number.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Consignor
{
    public class ConsignorShouldNotBePopulatedOnHeaderAndItemsRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "ConsignorShouldNotBePopulatedOnHeaderAndItemsRule";
            }
        }
       
        public ConsignorShouldNotBePopulatedOnHeaderAndItemsRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            var parentConsignorPartyPopulated = !parentHeader.ConsignorParty.IsEmpty;

            // Example: a filled header with a filled item fails. A filled header with an empty
            // item passes, as does any item under an empty header. Paired with the
            // populate-on-item rule, valid data holds the consignor on exactly one level.
            if (!recordToValidate.ConsignorParty.IsEmpty && parentConsignorPartyPopulated)
            {
                InvalidMessage = Resources.ConsignorShouldNotBePopulatedOnHeaderAndItemsRuleMessage;
                return false;
            }

            return true;
        }
    }
}
