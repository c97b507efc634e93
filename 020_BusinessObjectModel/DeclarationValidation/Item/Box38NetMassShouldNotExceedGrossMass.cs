namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the net mass field is not greater than the gross mass field.
    /// </summary>
    public class Box38NetMassShouldNotExceedGrossMass : DeclarationValidationRuleBase<DeclarationItem>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ESP, DeclarationTypeConstants.EFD };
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
                return "NetMassShouldNotExceedGrossMass";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(DeclarationItem objectToValidate)
        {
            if (!objectToValidate.NetMass.HasValue || !objectToValidate.GrossMass.HasValue)
            {
                return true;
            }

            if (objectToValidate.NetMass.Value <= objectToValidate.GrossMass.Value)
            {
                return true;
            }

            this.InvalidMessage = string.Format(
                "Item {0}: Net Mass [38] may not be greater than Gross Mass[35].",
                objectToValidate.ItemNumber);

            return false;
        }
    }
}
