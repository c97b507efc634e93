using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// Defines the rule validation the Package Kind [31].
    /// </summary>
    public class Box31PackageKindIsMandatory : DeclarationValidationRuleBase<Package>
    {
        #region Implementation of IDeclarationRule      

        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESP, DeclarationTypeConstants.ECR, DeclarationTypeConstants.EFD };
            }
        }

        /// <summary>
        /// Get rule type.
        /// </summary>
        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Error;
            }
        }

        /// <summary>
        /// Get Rule Name.
        /// </summary>
        public override string RuleName
        {
            get { return "PackageKindMandatory"; }
        }

        /// <summary>
        /// Validate the value of Package Kind [31] on the supplied Package.
        /// <para>Ensure the package kind is supplied.</para>
        /// </summary>
        /// <param name="objectToValidate">The Package instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(Package objectToValidate)
        {
            //we know our declarable property has passed the not null check so we can go straight for the inner values
            if (objectToValidate.PackageKind.IsBusinessObjectNull())
            {
                InvalidMessage = string.Format("Item {0}: {1} [{2}] is required.", objectToValidate.DeclarationItem.ItemNumber, Resources.SADBox31MPackageKindLabel, Resources.SADBox31MPackageKindNumber);
                return false;
            }

            return true;
        }
        #endregion
    }
}
