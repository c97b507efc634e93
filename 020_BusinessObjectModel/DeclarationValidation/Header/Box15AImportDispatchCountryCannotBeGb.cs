/*
 * Fails a SadHeader whose dispatch country has IsoCode 'GB'. A header with no dispatch country
 * passes, as does any other code. The message is set only when the rule fails.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box15AImportDispatchCountryCannotBeGb : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get { return new[] { 
                DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, 
                DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW,
                DeclarationTypeConstants.SFD, DeclarationTypeConstants.FSD
            }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "DispatchCountryImportRule"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.DispatchCountry))
            {
                return true;
            }

            // This is an exact, case-sensitive comparison: only 'GB' fails, while 'gb' or ' GB'
            // would pass.
            if (objectToValidate.DispatchCountry.IsoCode != "GB")
            {
                return true;
            }

            InvalidMessage = "Dispatch Country [15a] must not be 'GB'.";
            return false;
        }
    }
}
