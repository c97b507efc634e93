/*
 * Requires package marks for most package kinds. The rule passes when the kind is missing, when
 * its code is one of nine exempt codes, or when Marks is non-empty. Otherwise it fails with an
 * Error naming the item and the kind code.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Packages
{
    public class PackageMarksRequiredRule : NctsDeclarationItemChildValidationRuleBase<NctsPackage>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Error; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "PackageMarksRequiredRule"; }
        }

        public PackageMarksRequiredRule(NctsDeclarationItem parentItem, NctsPackage recordToValidate,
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
            var packageKind = recordToValidate.PackageKind.Code;
            // The first six codes are the same ones the NumberOfPackages rules single out; the
            // last three are exempt only here. Matching is exact and case-sensitive, so "NE"
            // passes without marks while an unlisted code with empty Marks fails.
            if (new[] { "VQ", "VG", "VL", "VY", "VR", "VO", "NE", "NF", "NG" }.Contains(packageKind))
            {
                return true;
            }
            // Null and empty Marks are treated alike, while whitespace-only text counts as
            // present.
            if (!string.IsNullOrEmpty(recordToValidate.Marks))
            {
                return true;
            }

            InvalidMessage = string.Format(Properties.Resources.PackageMarksRequiredRuleMessageFormat,
                                           parentItem.ItemNumber,
                                           packageKind);
            return false;
        }

        #endregion
    }
}
