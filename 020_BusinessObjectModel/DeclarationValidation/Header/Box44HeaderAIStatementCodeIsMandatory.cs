/*
 * Runs on individual AI statement records rather than on the header, failing any record whose AI
 * statement code is missing, for twelve declaration types.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44HeaderAIStatementCodeIsMandatory : DeclarationValidationRuleBase<AIStatement>
    {
        public override string[] ValidationContext { get { return new[] { 
            DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ICR, DeclarationTypeConstants.IFW, DeclarationTypeConstants.SFD, 
            DeclarationTypeConstants.ISW, DeclarationTypeConstants.ECR, DeclarationTypeConstants.ELP, DeclarationTypeConstants.FSD, DeclarationTypeConstants.ESD,
            DeclarationTypeConstants.ESP, DeclarationTypeConstants.EFD
            }; }
        }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "HeaderAiStatementCode"; } }

        protected override bool Execute(AIStatement objectToValidate)
        {
            // Only the presence of the code is tested, not its value. Each call sees a single AI
            // statement, so the result speaks for that record alone.
            if (!objectToValidate.AIStatementCode.IsBusinessObjectNull())
                return true;

            InvalidMessage = "AI Statement Code [44] is required for each record at Header level.";
            return false;
        }
    }
}
