/*
 * For the ELP, ESD, ESP and EFD declaration types, requires the header dispatch country, when one
 * is present, to belong to the EU country group.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box15ADispatchCountryHeaderOnlyEuCountries : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ESP, DeclarationTypeConstants.EFD }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "DispatchCountryHeaderOnlyEuCountries"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // A missing dispatch country has nothing to check and passes.
            if (objectToValidate.DispatchCountry.IsBusinessObjectNull())
                return true;

            // Membership is asked of the country itself for the group code "EU"; any country
            // outside that group falls through to the failure message.
            if (objectToValidate.DispatchCountry.IsMemberOfCountryGroup("EU"))
                return true;

            InvalidMessage = "Dispatch Country [15a] must be an EU member state.";
            return false;
        }
    }
}
