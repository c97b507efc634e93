namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the UN/Dangerous Goods field [44] is not completed.
    /// </summary>
    public class Box44NoUnDangerousGoods : DeclarationValidationRuleBase<DeclarationItem>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ESD };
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
                return "UNDangerousGoodsEmpty";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(DeclarationItem objectToValidate)
        {
            if (string.IsNullOrEmpty(objectToValidate.UNDangerousGoods))
            {
                return true;
            }

            this.InvalidMessage = string.Format(
                "Item {0}: Dangerous Goods [44] must not be completed.",
                objectToValidate.ItemNumber);

            return false;
        }
    }
}
