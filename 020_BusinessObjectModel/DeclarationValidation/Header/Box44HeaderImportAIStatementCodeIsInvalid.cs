/*
 * Validates one AI statement at header level. It passes only when the statement has a code that is
 * flagged both IsImport and IsHeaderLevel. Otherwise the code text is put into the failure
 * message.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44HeaderImportAIStatementCodeIsInvalid : DeclarationValidationRuleBase<AIStatement>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW,
                               DeclarationTypeConstants.SFD, DeclarationTypeConstants.FSD, DeclarationTypeConstants.ICR }; 
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "HeaderValidAiStatementCode"; }
        }

        protected override bool Execute(AIStatement objectToValidate)
        {
            // A null code is tested first, so the flag reads below are never made on a missing
            // code.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.AIStatementCode) && 
                objectToValidate.AIStatementCode.IsImport && objectToValidate.AIStatementCode.IsHeaderLevel) 
            {
                return true;
            }

            // If the code is null, a null argument is passed, which string.Format renders as
            // empty, so the message starts with a space.
            InvalidMessage = string.Format("{0} AI Statement Code [44] is not recognised.",
                BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.AIStatementCode) ? null : objectToValidate.AIStatementCode.Code);
            return false;
        }
    }
}
