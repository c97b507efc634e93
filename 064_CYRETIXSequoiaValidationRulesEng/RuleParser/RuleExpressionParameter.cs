/*
 * Pairs a lambda parameter with an expression that supplies its value.
 */
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.ValidationRulesEngine.RuleParser
{
    public class RuleExpressionParameter
    {
        public ParameterExpression ParameterExpression { get; set; }
        public Expression ValueExpression { get; set; }
    }
}
