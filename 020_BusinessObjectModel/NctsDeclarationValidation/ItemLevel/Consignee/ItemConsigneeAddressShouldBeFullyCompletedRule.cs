/*
 * Requires, as an Error, that the item consignee's name, street, city, postcode and country are
 * either all filled in or all missing. A partly completed address fails, and the message includes
 * the item number.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Consignee
{
    public class ItemConsigneeAddressShouldBeFullyCompletedRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "ItemConsigneeAddressShouldBeFullyCompletedRule";
            }
        }

        public ItemConsigneeAddressShouldBeFullyCompletedRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper) : base(recordToValidate, nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper helper)
        {
            // A text field counts as empty when it is null or "", and the country counts as
            // missing when it is the business-object null.
            bool isNameEmpty = string.IsNullOrEmpty(recordToValidate.ConsigneeParty.Name);
            bool isStreetEmpty = string.IsNullOrEmpty(recordToValidate.ConsigneeParty.Street);
            bool isCityEmpty = string.IsNullOrEmpty(recordToValidate.ConsigneeParty.City);
            bool isPostCodeEmpty = string.IsNullOrEmpty(recordToValidate.ConsigneeParty.PostCode);
            bool isCountryNull = recordToValidate.ConsigneeParty.Country.IsBusinessObjectNull();

            // Each flag is compared with the name flag, so all five must agree. A name and city
            // with no street gives isNameEmpty false but isStreetEmpty true, and fails. An
            // all-blank party passes, leaving the question of whether a consignee is needed to the
            // other consignee rules.
            if ((isNameEmpty == isStreetEmpty) &&
                (isNameEmpty == isCityEmpty) &&
                (isNameEmpty == isPostCodeEmpty) &&
                (isNameEmpty == isCountryNull))
            {
                return true;
            }

            InvalidMessage = string.Format(Properties.Resources.ItemConsigneeAddressShouldBeFullyCompletedRuleMessage, recordToValidate.ItemNumber);
            return false;
        }
    }
}
