/*
 * Distinguishes two kinds of rule: a plain validation rule and an iteration.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.Repository
{
	public enum ValidationRuleType
	{
		ValidationRule,
		Iteration
	}
}
