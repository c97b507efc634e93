using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Check Header Level AI statement reason to Detect is STC99 for Exports
    /// </summary>
    public class PseudoHeaderAiStatementCodeIsStc99 : DeclarationValidationRuleBase<AIStatement>
    {
        /// <summary>
        /// Gets the validation context. This represents the declaration types for which
        /// this rule should be applied to.
        /// </summary>
        /// <returns></returns>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP };
            }
        }

        /// <summary>
        /// Gets the type of the rule, which is used to determine how the failures are displayed
        /// to the customer.
        /// </summary>
        /// <value>The type of the rule.</value>
        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Error;
            }
        }

        /// <summary>
        /// Gets the name of the rule.
        /// </summary>
        /// <value>The name of the rule.</value>
        public override string RuleName
        {
            get
            {
                return "PseudoHeaderAiStatementCodeIsStc99";
            }
        }

        protected override bool Execute(AIStatement objectToValidate)
        {
            //Only check Header AI Statement Code
            if (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.DeclarationItem))
                return true;

            bool foundRule;
            if (State.BooleanValues.TryGetValue(RuleName, out foundRule))
            {
                if (!foundRule)
                {
                    State.BooleanValues[RuleName] = CheckAiStatementCode(objectToValidate);
                }
            }
            else
            {
                State.BooleanValues.Add(RuleName, CheckAiStatementCode(objectToValidate));
            }

            return true;
        }

        private bool CheckAiStatementCode(AIStatement objectToValidate)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.AIStatementCode))
            {
                return false;
            }
            return objectToValidate.AIStatementCode.Code == "STC99";
        }
    }
}
