/*
 * Rejects a declaration header for the ELP and ESP declaration types when its total package count
 * has any value, so Box 06 must stay empty for them.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box06TotalPackageNotRequired : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESP }; }}

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "TotalPackageNotRequired"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Total Packages [06] must not be completed.";

            // Any value, zero included, fails; only an unset nullable count passes.
            return !objectToValidate.TotalPackages.HasValue;
        }
    }
}
