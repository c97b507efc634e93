/*
 * For import types and FSD, each AI statement's code must exist and must be flagged both as an
 * import code and as an item-level code.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box44ItemImportAIStatementCodeIsInvalid : DeclarationValidationRuleBase<AIStatement>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.ISD,DeclarationTypeConstants.IFD,DeclarationTypeConstants.IFW,DeclarationTypeConstants.SFD,DeclarationTypeConstants.ISW, //Import
							   DeclarationTypeConstants.FSD, //Import
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ItemValidAiStatementCode"; }
        }

        protected override bool Execute(AIStatement objectToValidate)
        {
            // The order of the checks matters: the null check runs first, so IsImport and
            // IsItemLevel are never read on a missing code. An import code that is not item-level
            // fails, and so does an item-level code that is not import.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.AIStatementCode) &&  objectToValidate.AIStatementCode.IsImport && objectToValidate.AIStatementCode.IsItemLevel)
            {
                return true;
            }

            InvalidMessage = string.Format("Item {0}: AI Statement Code [44] is not recognised.", objectToValidate.DeclarationItem.ItemNumber);
            return false;
        }
    }
}
