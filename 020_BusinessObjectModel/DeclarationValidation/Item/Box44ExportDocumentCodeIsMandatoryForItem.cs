namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Ensures the Document Code field [44] is not null and is set as an 'Export' value and is not set as a 'Document-Level value'.
    /// </summary>
    public class Box44ExportDocumentCodeIsMandatoryForItem : DeclarationValidationRuleBase<Document>
    {
        /// <summary>
        /// Gets the context in which this rule should execute
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ESP, DeclarationTypeConstants.ECR, DeclarationTypeConstants.EFD };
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
                return "DocumentCodeValidForExportItem";
            }
        }

        /// <summary>
        /// Executes the specified rule on the object provided
        /// </summary>
        /// <param name="objectToValidate">The use to validate</param>
        /// <returns>True if rule passes, false otherwise</returns>
        protected override bool Execute(Document objectToValidate)
        {
            if (!objectToValidate.DocumentCode.IsBusinessObjectNull()
                && objectToValidate.DocumentCode.IsExport
                && objectToValidate.DocumentCode.IsItemLevel)
            {
                return true;
            }

            this.InvalidMessage = string.Format(
                "Item {0}: Produced Document/Certificate [44] code is not recognised.",
                objectToValidate.DeclarationItem.ItemNumber);

            return false;
        }
    }
}
