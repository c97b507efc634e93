namespace CYRETIX.Sequoia.BusinessObjectModel.JobValidation
{
    /// <summary>
    /// Object that wraps a rule that can be added to a validator, and a
    /// flag that indicates which job validator the rule is applicable
    /// to.
    /// </summary>
    public class RuleAndRuleType
    {
        public CYRETIX.Sequoia.BusinessObjectModel.Validation.IValidationRule ValidationRule { get; private set; }
        public JobValidationRuleType ValidationRuleType { get; private set; }

        public RuleAndRuleType(Validation.IValidationRule validationRule, JobValidationRuleType validationRuleType)
        {
            ValidationRule = validationRule;
            ValidationRuleType = validationRuleType;
        }
    }
}
