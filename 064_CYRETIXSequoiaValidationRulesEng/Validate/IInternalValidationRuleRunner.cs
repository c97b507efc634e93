/*
 * Adds internal setup to the public runner: it receives the internal repository, the type that
 * offers GetRulesToRun, and can be cleared.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.Validate
{
    using CYRETIX.Sequoia.ValidationRulesEngine.Repository;

    internal interface IInternalValidationRuleRunner : IValidationRuleRunner
    {
        void SetRulesRepository(IInternalValidationRuleRepository validationRuleRepository);

        void Clear();
    }
}
