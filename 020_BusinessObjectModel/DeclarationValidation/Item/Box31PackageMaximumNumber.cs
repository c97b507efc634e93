namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the number of packages is not greater than 99999
    /// </summary>
    public class Box31PackageMaximumNumber : DeclarationValidationRuleBase<Package>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW,
                    DeclarationTypeConstants.ISW, DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD,
                    DeclarationTypeConstants.ECR, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESP,
                    DeclarationTypeConstants.EFD };
            }
        }

        /// <summary>
        /// Gets the type of the rule.
        /// </summary>
        /// <value>The type of the rule.</value>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        /// <summary>
        /// Gets the name of the rule
        /// </summary>
        public override string RuleName
        {
            get
            {
                return "PackageMaximumNumber";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(Package objectToValidate)
        {
            if (objectToValidate.PackageKind.IsBusinessObjectNull())
            {
                return true;
            }

            if (!objectToValidate.NumberOfPackages.HasValue)
            {
                return true;
            }

            if (objectToValidate.NumberOfPackages.Value > 0 && objectToValidate.NumberOfPackages.Value <= 99999)
            {
                return true;
            }

            this.InvalidMessage = string.Format(
                "Item {0}: Packages & Marks [31] number cannot exceed 99999.",
                objectToValidate.DeclarationItem.ItemNumber);

            return false;
        }
    }
}
