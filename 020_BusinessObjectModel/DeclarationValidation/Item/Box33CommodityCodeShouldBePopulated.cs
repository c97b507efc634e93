namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the commodity code field 1 [33] is populated.
    /// </summary>
    public class Box33CommodityCodeShouldBePopulated : DeclarationValidationRuleBase<DeclarationItem>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ISW, DeclarationTypeConstants.IFW, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD };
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
                return "CommodityCodeShouldBePopulated";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(DeclarationItem objectToValidate)
        {
            if (!string.IsNullOrEmpty(objectToValidate.TaricCommodityCode))
            {
                return true;
            }

            this.InvalidMessage = string.Format(
                "Item {0}: Commodity Code [33] may be required.",
                objectToValidate.ItemNumber);

            return false;
        }
    }
}
