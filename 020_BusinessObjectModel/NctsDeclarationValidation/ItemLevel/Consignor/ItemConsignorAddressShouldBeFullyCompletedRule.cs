/*
 * Enforces an all-or-nothing consignor address on an item: Name, Street, City, PostCode and
 * Country must be all present or all absent. Each field's emptiness is compared with that of Name,
 * and any single mismatch fails the rule with the item number. The header and helper are not
 * consulted.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Consignor
{
    public class ItemConsignorAddressShouldBeFullyCompletedRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "ItemConsignorAddressShouldBeFullyCompletedRule";
            }
        }

        public ItemConsignorAddressShouldBeFullyCompletedRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }
        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper helper)
        {
            // Name's emptiness is the reference for every other field. For Country, absence means
            // IsBusinessObjectNull returns true rather than an empty string.
            bool nameIsNullOrEmpty = string.IsNullOrEmpty(recordToValidate.ConsignorParty.Name);

            // Example: Name "A" with Street "" gives false == true on Street, so the chain breaks
            // and the rule fails. All five absent gives true everywhere and passes.
            if (nameIsNullOrEmpty == string.IsNullOrEmpty(recordToValidate.ConsignorParty.Street)
                && nameIsNullOrEmpty == string.IsNullOrEmpty(recordToValidate.ConsignorParty.City)
                && nameIsNullOrEmpty == string.IsNullOrEmpty(recordToValidate.ConsignorParty.PostCode)
                && nameIsNullOrEmpty == BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.ConsignorParty.Country))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.ItemConsignorAddressShouldBeFullyCompletedRuleMessage, recordToValidate.ItemNumber);
            return false;
        }
    }
}
