/*
 * Runs a named context's rules against an object; a plan for a type can be prepared beforehand.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.Validate
{
    public interface IValidationRuleRunner
    {
        IValidationResults RunRules(object objectToValidate, string validationContext);

        void PreBuildExecutionPlan(string validationContext, System.Type typeOfObjectToValidate);
    }
}
