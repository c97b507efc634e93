/*
 * Creates a rule repository and a runner and connects the runner to the repository, so that plans
 * read their rules from it. Clear forwards to both of them.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine
{
    public class ValidationRuleController : IValidationRuleController
    {
        private Repository.IInternalValidationRuleRepository m_RuleRepository;
        private Validate.IInternalValidationRuleRunner m_RuleRunner;

        public Repository.IValidationRuleRepository RuleRepository => m_RuleRepository;
        public Validate.IValidationRuleRunner RuleRunner => m_RuleRunner;

        public ValidationRuleController()
        {
            m_RuleRepository = new Repository.ValidationRuleRepository();
            m_RuleRunner = new Validate.ValidationRuleRunner();
            m_RuleRunner.SetRulesRepository(m_RuleRepository);
        }

        public void Clear()
        {
            m_RuleRepository.Clear();
            m_RuleRunner.Clear();
        }
    }
}
