namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the Origin Country field [34a] is not populated with GB.
    /// </summary>
    public class Box34AOriginCountryNotGb : DeclarationValidationRuleBase<DeclarationItem>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.SFD };
            }
        }

        /// <summary>
        /// Gets the type of the rule.
        /// </summary>
        /// <value>The type of the rule.</value>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Alert; }
        }

        /// <summary>
        /// Gets the name of the rule
        /// </summary>
        public override string RuleName
        {
            get
            {
                return "ValidCountryCode";
            }
        }

        /// <summary>
        /// Executes the rule.
        /// </summary>
        /// <param name="objectToValidate">The declaration item to validate.</param>
        /// <returns>true if the rule passes and false if it fails.</returns>
        protected override bool Execute(DeclarationItem objectToValidate)
        {
            this.InvalidMessage = string.Format("Item {0}: Origin [34a] must not be completed.", objectToValidate.ItemNumber);

            return objectToValidate.OriginCountry.IsBusinessObjectNull() || objectToValidate.OriginCountry.IsoCode != "GB";
        }
    }
}
