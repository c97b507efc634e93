/*
 * Requires a dispatch country on the header. It fails only when IsBusinessObjectNull reports
 * DispatchCountry as null. Its ValidationContext lists just two declaration types.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box15AImportDispatchCountryMandatory : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get { return new[] { 
                DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "DispatchCountryMandatory"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // Any dispatch country object counts, whatever its code; whether that code is
            // acceptable is left to other rules.
            if ( ! BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.DispatchCountry))
            {
                return true;
            }

            InvalidMessage = "Dispatch Country [15a] is required.";
            return false;
        }
    }
}
