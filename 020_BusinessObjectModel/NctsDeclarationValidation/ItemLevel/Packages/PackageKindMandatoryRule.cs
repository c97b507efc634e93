/*
 * Fails with an Error when a package has no package kind, as judged by
 * BusinessObjectFunctions.IsBusinessObjectNull, and names the parent item in the message. The
 * other package rules pass when the kind is missing, so this rule is the one that reports that
 * case.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.Packages
{
    public class PackageKindMandatoryRule : NctsDeclarationItemChildValidationRuleBase<NctsPackage>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Error; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "PackageKindMandatoryRule"; }
        }

        public PackageKindMandatoryRule(NctsDeclarationItem parentItem, NctsPackage recordToValidate,
                                   NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsPackage> Members

        public override bool DoValidation(NctsPackage recordToValidate, NctsDeclarationItem parentItem,
                                          NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            // A kind that is present passes, regardless of its code.
            if(!BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.PackageKind))
            {
                return true;
            }

            // InvalidMessage is written only on failure; a passing run leaves whatever value it
            // already held.
            InvalidMessage = string.Format(Properties.Resources.PackageKindMandatoryRuleMessageFormat,
                                                                    parentItem.ItemNumber);
            return false;
        }

        #endregion
    }
}
