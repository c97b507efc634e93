/*
 * Node of a compiled validation plan: the rules to run on one property, child nodes for nested
 * properties, and that property's type, path and null handling. Nodes link both down to Children
 * and up to Parent, and each node caches compiled error-message placeholder delegates.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Repository = CYRETIX.Sequoia.ValidationRulesEngine.Repository;

namespace CYRETIX.Sequoia.ValidationRulesEngine.Validate
{
    public class ExecutingRuleContext
    {
        public List<IValidationContext> RulesToRun { get; set; } = new List<IValidationContext>();
        public List<ExecutingRuleContext> Children { get; set; } = new List<ExecutingRuleContext>();
        public string[] Path { get; set; }
        public Type TypeToBeValidated { get; set; }
        public string CurrentPath { get; set; }
        public bool AllowNull { get; set; }
        public ExecutingRuleContext Parent { get; set; }
        public ConcurrentDictionary<string, Func<object[], string>> ErrorMessagePropertyDelegateCache { get; set; } = new ConcurrentDictionary<string, Func<object[], string>>();
        public Repository.ValidationRuleType RuleType { get; set; } = Repository.ValidationRuleType.ValidationRule;
    }
}
