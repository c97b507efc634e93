/*
 * Two complementary package rules use the same six package-kind codes to decide whether
 * NumberOfPackages should be filled. For the listed codes a number should be absent, so
 * NumberOfPackagesNotRequiredRule raises an Alert when one is given. For every other code a number
 * is expected, so NumberOfPackagesRequiredRule raises an Error when it is missing. Both pass when
 * the package has no kind, and PackageKindMandatoryRule is the one that reports that case.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Packages
{
    public class NumberOfPackagesNotRequiredRule : NctsDeclarationItemChildValidationRuleBase<NctsPackage>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Alert; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "NumberOfPackagesNotRequiredRule"; }
        }

        public NumberOfPackagesNotRequiredRule(NctsDeclarationItem parentItem, NctsPackage recordToValidate,
                                           NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsPackage> Members

        public override bool DoValidation(NctsPackage recordToValidate, NctsDeclarationItem parentItem,
                                          NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            // Without a kind there is no code to test, so the rule stays silent.
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.PackageKind))
            {
                return true;
            }
            // A missing number can't be superfluous, so only a present value goes on, zero
            // included.
            if (!recordToValidate.NumberOfPackages.HasValue)
            {
                return true;
            }
            var packageKind = recordToValidate.PackageKind.Code;
            // Array Contains compares strings ordinally, so the code must match one of the six
            // exactly, case included. For example, a listed code with NumberOfPackages 4 fails,
            // while any unlisted code with 4 passes.
            if (!new[] { "VQ", "VG", "VL", "VY", "VR", "VO" }.Contains(packageKind))
            {
                return true;
            }

            // The message names both the item number and the kind code that should not carry a
            // count.
            InvalidMessage = string.Format(Properties.Resources.NumberOfPackagesNotRequiredRuleMessageFormat,
                                           parentItem.ItemNumber,
                                           packageKind);
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Error-level counterpart of NumberOfPackagesNotRequiredRule: it fails when a package whose
    /// kind is outside the six listed codes has no NumberOfPackages.
    /// </summary>
    public class NumberOfPackagesRequiredRule : NctsDeclarationItemChildValidationRuleBase<NctsPackage>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Error; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "NumberOfPackagesRequiredRule"; }
        }

        public NumberOfPackagesRequiredRule(NctsDeclarationItem parentItem, NctsPackage recordToValidate,
                                           NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsPackage> Members

        public override bool DoValidation(NctsPackage recordToValidate, NctsDeclarationItem parentItem,
                                          NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.PackageKind))
            {
                return true;
            }
            // Any value, zero included, satisfies the rule.
            if (recordToValidate.NumberOfPackages.HasValue)
            {
                return true;
            }
            var packageKind = recordToValidate.PackageKind.Code;
            // The listed codes are exempt, so a missing number with one of them passes. An
            // unlisted code with no number reaches the message below.
            if (new[] { "VQ", "VG", "VL", "VY", "VR", "VO" }.Contains(packageKind))
            {
                return true;
            }

            // IsBulkKind only chooses the resource format, using the Pieces one for bulk kinds.
            // Both formats receive the item number and the kind code.
            InvalidMessage = recordToValidate.PackageKind.IsBulkKind ? string.Format(Properties.Resources.NumberOfPackagesRequiredRulePiecesMessageFormat,
                                                                                      parentItem.ItemNumber,
                                                                                      packageKind)
                                                                     : string.Format(Properties.Resources.NumberOfPackagesRequiredRuleMessageFormat,
                                                                                      parentItem.ItemNumber,
                                                                                      packageKind);
            return false;
        }

        #endregion
    }
}
