/*
 * Runs once per AI statement record on an item and requires the record to carry a statement code,
 * for a mixed list of import and export types. Failure messages name the owning item through
 * DeclarationItem.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box44ItemAIStatementCodeIsMandatory : DeclarationValidationRuleBase<AIStatement>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.ISW,DeclarationTypeConstants.IFD,
							   DeclarationTypeConstants.ESD,DeclarationTypeConstants.ELP,DeclarationTypeConstants.ESP,DeclarationTypeConstants.ECR, //Export
							   DeclarationTypeConstants.IFW,DeclarationTypeConstants.FSD,DeclarationTypeConstants.ISD,DeclarationTypeConstants.SFD, //Import
							   DeclarationTypeConstants.EFD //Export
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ItemAiStatementCode"; }
        }

        protected override bool Execute(AIStatement objectToValidate)
        {
            // IsBusinessObjectNull decides whether the code is empty, so a record whose code
            // object is absent fails.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.AIStatementCode))
            {
                return true;
            }

            // The item number is read from the statement's DeclarationItem, so that link must be
            // set.
            InvalidMessage = string.Format("Item {0}: AI Statement Code [44] is required for each record at item level.", objectToValidate.DeclarationItem.ItemNumber);
            return false;
        }
    }
}
