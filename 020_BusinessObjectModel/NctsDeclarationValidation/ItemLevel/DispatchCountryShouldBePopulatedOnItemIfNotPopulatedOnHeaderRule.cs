/*
 * Requires each item to have a dispatch country on at least one level. The item fails only when
 * its DispatchCountry and the parent header's DispatchCountry are both null by
 * IsBusinessObjectNull, and the message is formatted with the item number. A header value
 * therefore covers every item.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel
{
    public class DispatchCountryShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "DispatchCountryShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule";
            }
        }
       
        public DispatchCountryShouldBePopulatedOnItemIfNotPopulatedOnHeaderRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            // Here parentDestinationCountry holds whether the header's DispatchCountry is set, not
            // its destination country. Example: header null and item null fails; either one set
            // passes.
            var parentDestinationCountry = !BusinessObjectFunctions.IsBusinessObjectNull(parentHeader.DispatchCountry);

            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DispatchCountry) && !parentDestinationCountry)
            {
                InvalidMessage = string.Format(Resources.DispatchCountryShouldBePopulatedOnItemIfNotPopulatedOnHeaderRuleMessageFormat, recordToValidate.ItemNumber);
                return false;
            }

            return true;
        }
    }
}
