/*
 * For ECR declarations only, rejects a header whose office of exit (Box 29) is filled in.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box29OfficeOfExitShouldNotBePopulated : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ECR }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "OfficeOfExitNotRequired"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // Only an absent office passes; InvalidMessage is assigned only on the failing path
            // below.
            if (objectToValidate.OfficeOfExit.IsBusinessObjectNull())
                return true;

            InvalidMessage = "Office Of Exit [29] must not be completed.";
            return false;
        }
    }
}
