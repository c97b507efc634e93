/*
 * Rejects a dispatch country set on both the item and the parent header, using
 * IsBusinessObjectNull for each. The failure message is a fixed resource string without the item
 * number. Together with the populate-on-item rule, valid data holds the dispatch country on
 * exactly one level.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel
{
    public class DispatchCountryShouldNotBePopulatedOnHeaderAndItemsRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationItem>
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
                return "DispatchCountryShouldNotBePopulatedOnHeaderAndItemsRule";
            }
        }
       
        public DispatchCountryShouldNotBePopulatedOnHeaderAndItemsRule(NctsDeclarationItem recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsDeclarationItem recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
        {
            // As in the companion rule, parentDestinationCountry reflects the header's
            // DispatchCountry. Example: both set fails; one set, or neither, passes this rule.
            var parentDestinationCountry = !BusinessObjectFunctions.IsBusinessObjectNull(parentHeader.DispatchCountry);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.DispatchCountry) && parentDestinationCountry)
            {
                InvalidMessage = Resources.DispatchCountryShouldNotBePopulatedOnHeaderAndItemsRuleMessage;
                return false;
            }

            return true;
        }
    }
}
