using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Dynamic.Core.CustomTypeProviders;
using System.Linq.Expressions;
using System.Reflection;

namespace CYRETIX.Sequoia.ValidationRulesEngine.RuleParser
{
    /// <summary>
    /// Parses the text of a validation rule (or of a "$(...)" error message parameter) into a lambda over the given parameters,
    /// through System.Linq.Dynamic.Core; the rules may call the helper classes of this assembly marked [DynamicLinqType].
    /// </summary>
    public class RuleExpressionParser
    {
        private readonly object m_Lock = new object();
        private ParsingConfig m_ParsingConfig;

        public LambdaExpression Parse(string expression, ParameterExpression[] parameters, Type resultType)
        {
            return DynamicExpressionParser.ParseLambda(GetParsingConfig(), parameters, resultType, expression);
        }

        /// <summary>
        /// Forgets the helper types found, so that the next parse looks for them again.
        /// </summary>
        public void Clear()
        {
            lock (m_Lock)
            {
                m_ParsingConfig = null;
            }
        }

        private ParsingConfig GetParsingConfig()
        {
            lock (m_Lock)
            {
                if (m_ParsingConfig == null)
                {
                    Type[] helperTypes = typeof(RuleExpressionParser).Assembly.GetTypes()
                                                                     .Where(t => t.GetCustomAttribute<DynamicLinqTypeAttribute>() != null)
                                                                     .ToArray();
                    m_ParsingConfig = new ParsingConfig { CustomTypeProvider = new CustomTypeProvider(helperTypes) };
                }

                return m_ParsingConfig;
            }
        }
    }
}
