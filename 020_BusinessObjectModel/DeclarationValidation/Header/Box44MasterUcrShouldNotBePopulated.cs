/*
 * Fails a header that has any MasterUcr text. Its ValidationContext lists a single declaration
 * type.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44MasterUcrShouldNotBePopulated : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get { return new[] { DeclarationTypeConstants.ESD }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "MucrNotRequired"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // The message text comes from the project's resources rather than being inline.
            InvalidMessage = Properties.Resources.DeclarationValidationMasterUcrShouldMotBePopulatedInvalidMessage;
            // Both null and empty pass, but whitespace alone fails, since IsNullOrEmpty does not
            // trim.
            return string.IsNullOrEmpty(objectToValidate.MasterUcr);
        }
    }
}
