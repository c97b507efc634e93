/*
 * For ELP, ESD, EFD and ESP declarations, checks the registered consignor EORI format when one is
 * given; for ECR the no-registered-consignor rule forbids the field instead.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44RegisteredConsignorRegularExpression : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "RegisteredConsignorValidFormat"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            if (string.IsNullOrEmpty(objectToValidate.RegisteredConsignorEori))
                return true;

            // Same test as the government contractor check, exactly 12 capitals or digits, so e.g.
            // a 14-character value fails.
            if (RegexLibrary.TestValid("^[A-Z0-9]{12}$", objectToValidate.RegisteredConsignorEori))
                return true;

            InvalidMessage = "Registered Consignor [44] is not in a valid format.";
            return false;
        }
    }
}
