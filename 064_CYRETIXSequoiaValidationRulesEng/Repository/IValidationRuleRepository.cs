/*
 * Accepts rules either as an object graph or as JSON text.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.Repository
{
    public interface IValidationRuleRepository
    {
        void RegisterRules(IValidationRules rules);

        void RegisterRules(string jsonFormattedRules);
    }
}
