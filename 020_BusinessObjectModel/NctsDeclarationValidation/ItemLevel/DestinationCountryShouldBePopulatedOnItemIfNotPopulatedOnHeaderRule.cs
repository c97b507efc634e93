/*
 * Requires each item to have a destination country at one level or the other. An item fails only
 * when its DestinationCountry and the parent header's DestinationCountry are both null by
 * IsBusinessObjectNull. Setting the country on the header therefore satisfies every item, and the
 * companion rule rejects setting it on both levels. The failure message carries the item number.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel
{
    public class DestinationCountryShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "DestinationCountryShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule";
            }
        }
       
        public DestinationCountryShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            // parentDestinationCountry is true when the header holds a country; the item's own
            // value is tested directly in the condition below. Example: header null and item null
            // fails; either one set passes.
            var parentDestinationCountry = !BusinessObjectFunctions.IsBusinessObjectNull(parentHeader.DestinationCountry);

            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DestinationCountry) && !parentDestinationCountry)
            {
                InvalidMessage = string.Format(Resources.DestinationCountryShouldBePopulatedOnItemIfNotPopulatedOnHeaderRuleMessageFormat, recordToValidate.ItemNumber);
                return false;
            }

            return true;
        }
    }
}
