/*
 * For ECR, ELP, EFD and ESP declarations, checks the format of the header master UCR when present;
 * a missing value passes.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44ExportMasterUcrRegularExpression : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ECR, DeclarationTypeConstants.ELP, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "Box44ExportMasterUcrRegularExpression"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            if (string.IsNullOrEmpty(objectToValidate.MasterUcr))
                return true;

            // Allows 1 to 35 characters drawn from capitals, digits, hyphen, round brackets, slash
            // and colon; e.g. "GB/123-A" matches, while lowercase letters or spaces fail.
            if (RegexLibrary.TestValid("^[A-Z0-9\\-\\(\\)/:]{1,35}$", objectToValidate.MasterUcr))
                return true;

            InvalidMessage = "Master UCR [44] is not in a valid format.";
            return false;
        }
    }
}
