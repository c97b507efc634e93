/*
 * Exposes a rule repository and a rule runner together through one contract, along with a Clear
 * operation.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine
{
	using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
	using CYRETIX.Sequoia.ValidationRulesEngine.Validate;

	public interface IValidationRuleController
	{
		IValidationRuleRepository RuleRepository { get; }
		IValidationRuleRunner RuleRunner { get; }

		void Clear();
	}
}
