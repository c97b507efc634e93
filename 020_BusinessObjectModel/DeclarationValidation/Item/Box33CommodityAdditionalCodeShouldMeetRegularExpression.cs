namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the first additional commodity code field [33] is 4 numerics or 1 alpha followed by 3 numerics.
    /// </summary>
    public class Box33CommodityAdditionalCodeShouldMeetRegularExpression : DeclarationValidationRuleBase<DeclarationItem>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISD,
                    DeclarationTypeConstants.ISW, DeclarationTypeConstants.SFD, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD };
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
                return "AdditionalCommodityCodeRegularExpression";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(DeclarationItem objectToValidate)
        {
            if (string.IsNullOrEmpty(objectToValidate.FirstAdditionalCode))
            {
                return true;
            }

            if (RegexLibrary.TestValid("^[A-Z0-9][0-9]{3}$", objectToValidate.FirstAdditionalCode))
            {
                return true;
            }

            this.InvalidMessage = string.Format(
                "Item {0}: Commodity Add. Code [33] can only be 4 numerics or 1 alpha followed by 3 numerics.",
                objectToValidate.ItemNumber);

            return false;
        }
    }
}
