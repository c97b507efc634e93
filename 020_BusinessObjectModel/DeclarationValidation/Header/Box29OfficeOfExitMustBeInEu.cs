/*
 * For ELP, ESD, EFD and ESP declarations, requires any office of exit (Box 29) on the header to be
 * a member of the EU country group.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box29OfficeOfExitMustBeInEu : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "OfficeOfExitCode"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // No office of exit means nothing to check, so the rule passes.
            if (objectToValidate.OfficeOfExit.IsBusinessObjectNull())
                return true;

            // Group membership is asked of the office itself with the code "EU"; an office outside
            // that group reaches the failure message.
            if (objectToValidate.OfficeOfExit.IsMemberOfCountryGroup("EU"))
                return true;

            InvalidMessage = "Office Of Exit [29] must be an EU member state.";
            return false;
        }
    }
}
