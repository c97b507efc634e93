/*
 * Checks box 06 total packages for FSD and ECR, letting zero through: an empty value or 0 to
 * 9999999 passes. A breach is raised as an Error, not an Alert.
 */
using System;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Requirement396 Total Package
    /// </summary>
    [Serializable]
    public class Box06TotalPackageRangeOptional : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get
            {
                // Neither code appears in Box06TotalPackageRange, so these types get this looser
                // range instead.
                return new[] { DeclarationTypeConstants.FSD , DeclarationTypeConstants.ECR};
            }
        }

        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Error;
            }
        }

        public override string RuleName
        {
            get
            {
                return "TotalPackageRangeOptional";
            }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            this.InvalidMessage = "Total Packages [06] must be a value between 0 and 9999999.";
            // For whole counts, < 10000000 is the same upper bound as the 9999999 in the message.
            // 0 passes here but would fail in Box06TotalPackageRange, and any negative count
            // fails.
            return !objectToValidate.TotalPackages.HasValue || (objectToValidate.TotalPackages.Value >= 0 && objectToValidate.TotalPackages.Value < 10000000);
        }
    }
}
