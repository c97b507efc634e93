namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the Preceding Document Reference field is completed if the Preceding Document Class and Type fields are completed [40].
    /// </summary>
    public class Box40ReferenceIsMandatoryIfClassAndTypePopulated : DeclarationValidationRuleBase<PreviousDocument>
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
            get { return FailedValidationType.Error; }
        }

        /// <summary>
        /// Gets the name of the rule
        /// </summary>
        public override string RuleName
        {
            get
            {
                return "ReferenceIsMandatoryIfClassAndTypePopulated";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(PreviousDocument objectToValidate)
        {
            if (objectToValidate.PreviousDocumentClass.IsBusinessObjectNull())
            {
                return true;
            }

            if (objectToValidate.PreviousDocumentType.IsBusinessObjectNull())
            {
                return true;
            }

            if (!string.IsNullOrEmpty(objectToValidate.Reference))
            {
                return true;
            }

            this.InvalidMessage = string.Format(
                "Item {0}: Previous Document {1}: Previous Documents [40] Reference is required if Class and Type are completed.",
                objectToValidate.DeclarationItem.ItemNumber,
                objectToValidate.PreviousDocumentClass.Code ?? string.Empty);

            return false;
        }
    }
}
