/*
 * For ICR declarations only, requires the header master UCR to be filled in.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44MasterUcrIsMandatory : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ICR }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "MandatoryMucr"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // Null or empty fails; the format is judged by the separate master UCR format rule,
            // whose context also includes ICR.
            if (!string.IsNullOrEmpty(objectToValidate.MasterUcr))
                return true;

            InvalidMessage = "Master UCR [44] is required.";
            return false;
        }
    }
}
