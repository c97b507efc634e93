/*
 * Supplies validation rules stored in the database. GetRules loads the ValidationRule entities for
 * a context and wraps each one in a private ValidationRuleWrapper. The wrapper copies the rule's
 * metadata and script, runs that script when executed, and compares itself to other wrappers by
 * rule name.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.Validation
{
    public class BusinessObjectValidationRuleProvider : IValidationRuleProvider
    {
        public List<IValidationRule> GetRules(string validationContext)
        {
            // Entities come from the shared MainPm.Manager through the context query built by
            // RdbQueryLibrary. An empty result gives an empty list.
            var rules = MainPm.Manager.GetEntities<ValidationRule>(RdbQueryLibrary.RetrieveRulesForContext(validationContext));
            List<IValidationRule> wrappedRules = new List<IValidationRule>();

            foreach (IValidationRule rule in rules)
            {
                // Script is copied only from ValidationRule instances; any other IValidationRule
                // gets an empty script.
                wrappedRules.Add(new ValidationRuleWrapper
                                     {
                                         InvalidMessage = rule.InvalidMessage,
                                         RuleName = rule.RuleName,
                                         RulePropertyPath = rule.RulePropertyPath,
                                         RuleType = rule.RuleType,
                                         Script = rule is ValidationRule
                                                      ? ((ValidationRule)rule).Script
                                                      : string.Empty
                                     });
            }
            return wrappedRules;
        }

        private class ValidationRuleWrapper : IValidationRule
        {
            #region IValidationRule Members

            public string InvalidMessage { get; set; }

            public int RuleType { get; set; }

            public string RuleName { get; set; }

            public string RulePropertyPath { get; set; }

            public string Script { get; set; }
            #endregion

            #region IValidationRule Members

            /// <summary>
            /// Runs the stored script with the validated object bound as BusinessObject and a new
            /// ValidationHelper bound as Helper, and returns its boolean result. Each call gets its
            /// own helper, so the helper's cached MethodInfo is not shared between executions.
            /// </summary>
            public bool Execute(object objectToValidate)
            {
                return ServiceLocator.ScriptHelper.ExecuteScript<bool>(Script,
                    objectToValidate, "BusinessObject", new ValidationHelper(), "Helper");
            }
            #endregion

            /// <summary>
            /// Two wrappers are equal when their rule names match. RuleName must be non-null, or
            /// Equals throws NullReferenceException.
            /// </summary>
            public override bool Equals(object obj)
            {
                var wrapper = obj as ValidationRuleWrapper;

                if (wrapper == null)
                    return false;

                return RuleName.Equals(wrapper.RuleName);
            }

            public override int GetHashCode()
            {
                object name = RuleName;
                unchecked
                {
                    int hash = 23; //prime
                    // Unchecked arithmetic lets 23 * 37 + hash wrap on overflow instead of
                    // throwing. The hash depends only on RuleName, consistent with Equals, and a
                    // null RuleName throws here as well.
                    hash = hash * 37 + name.GetHashCode();
                    return hash;
                }
            }
        }
    }
}
