/*
 * Forbids marks on a package whose kind code is in a fixed list of nine codes. Packages with no
 * marks, or with a kind code outside the list, pass.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box31PackageKindMarks : DeclarationValidationRuleBase<Package>
    {
        public override string[] ValidationContext { get { return new string[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESP, DeclarationTypeConstants.ECR, DeclarationTypeConstants.EFD }; } }
        public override FailedValidationType RuleType { get { return FailedValidationType.Exception; } }
        public override string RuleName { get { return "PackageKindMarks"; } }

        protected override bool Execute(Package objectToValidate)
        {
            // With no marks there is nothing to forbid, so the package passes before PackageKind
            // is read.
            if (string.IsNullOrEmpty(objectToValidate.Marks)) return true;
            // Only a package that has marks and whose kind code appears in the nine-code list
            // reaches the failure below.
            if (!new[] { "NE", "NF", "NG", "VG", "VQ", "VL", "VY", "VR", "VO" }.Contains(objectToValidate.PackageKind.Code)) return true;

            InvalidMessage = string.Format("Item {0}: Package Marks [31] must not be completed for this Package Kind.", objectToValidate.DeclarationItem.ItemNumber);
            return false;
        }
    }
}
