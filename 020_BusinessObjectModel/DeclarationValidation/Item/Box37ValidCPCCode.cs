namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the value supplied for the Customs Procedure Code is valid.
    /// </summary>
    public class Box37ValidCPCCode : DeclarationValidationRuleBase<DeclarationItem>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ICR, 
                    DeclarationTypeConstants.IFW, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ISW, 
                    DeclarationTypeConstants.ECR, DeclarationTypeConstants.ELP, 
                    DeclarationTypeConstants.FSD, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ESP, DeclarationTypeConstants.EFD };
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
                return "ValidCPCCode";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(DeclarationItem objectToValidate)
        {
            var isValid = objectToValidate.IsValidCustomsProcedureCode;
            if (!isValid)
            {
                this.InvalidMessage = string.Format(
                    "Item {0}: CPC Code [37] is not recognised.",
                    objectToValidate.ItemNumber);
            }

            return isValid;
        }
    }
}
