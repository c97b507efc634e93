/*
 * Requires each item to have a consignor at one level or the other. The item fails only when its
 * own ConsignorParty and the parent header's ConsignorParty both report IsEmpty. A header
 * consignor therefore covers every item under it. The companion rule, which forbids filling both
 * levels, handles the opposite case.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Consignor
{
    public class ConsignorShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "ConsignorShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule";
            }
        }
       
        public ConsignorShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            var parentConsignorPartyPopulated = !parentHeader.ConsignorParty.IsEmpty;

            // Example: an empty header and an empty item give false, with the item number in the
            // message. A filled header or a filled item gives true.
            if (recordToValidate.ConsignorParty.IsEmpty && !parentConsignorPartyPopulated)
            {
                InvalidMessage = string.Format(Resources.ConsignorShouldBePopulatedOnItemIfNotPopulatedOnHeaderRuleMessage, recordToValidate.ItemNumber);
                return false;
            }

            return true;
        }
    }
}
