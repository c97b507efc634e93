/*
 * Checks the header's total package count (box 06), passing when it is empty or a whole count from
 * 1 up to 9999999. It applies to eight declaration types, and a breach is raised as an Alert
 * rather than an Error.
 */
using System;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Requirement396 Total Package
    /// </summary>
    [Serializable]
    public class Box06TotalPackageRange : DeclarationValidationRuleBase<SadHeader>
    {
        /// <summary>
        /// FSD and ECR are not in this list. Box06TotalPackageRangeOptional covers them with a
        /// range that allows zero, so each type gets only one of the two ranges.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ICR, DeclarationTypeConstants.ESD, DeclarationTypeConstants.EFD };
            }
        }

        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Alert;
            }
        }

        public override string RuleName
        {
            get
            {
                return "TotalPackageRange";
            }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // The message is set before the test, so it is already in place whenever false is
            // returned.
            this.InvalidMessage = "Total Packages [06] must be a value between 1 and 9999999.";
            // An empty value passes. For example, 0 fails, 1 and 9999999 pass, and 10000000 fails.
            return !objectToValidate.TotalPackages.HasValue || (objectToValidate.TotalPackages.Value > 0 && objectToValidate.TotalPackages.Value <= 9999999);
        }
    }
}
