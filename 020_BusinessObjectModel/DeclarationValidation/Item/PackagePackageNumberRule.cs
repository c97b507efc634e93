/*
 * Requires a positive package count unless the kind is missing or its code is in the six-code list
 * that the kind number rule uses to forbid a count. Unlike the sibling package rules, a failure
 * here has RuleType Error.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box31PackageNumber : DeclarationValidationRuleBase<Package>
    {
        public override string[] ValidationContext
        { get { return new string[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESP, DeclarationTypeConstants.ECR, DeclarationTypeConstants.EFD }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }
        public override string RuleName { get { return "PackageNumber"; } }

        protected override bool Execute(Package objectToValidate)
        {
            // A missing package kind passes, which keeps the Code read below from running on a
            // null kind.
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.PackageKind)) return true;
            // Kinds in this list are exempt here and are handled by the rule that forbids a count
            // for them.
            if (new[] { "VG", "VQ", "VL", "VY", "VR", "VO" }.Contains(objectToValidate.PackageKind.Code)) return true;

            // The count must both have a value and be above zero. Example: null fails, 0 fails,
            // and 3 passes.
            if (objectToValidate.NumberOfPackages.HasValue)
            {
                if (objectToValidate.NumberOfPackages.Value > 0)
                {
                    return true;
                }
            }

            InvalidMessage = string.Format("Item {0}: Number [31] is required for this Package Kind.", objectToValidate.DeclarationItem.ItemNumber);
            return false;
        }
    }
}
