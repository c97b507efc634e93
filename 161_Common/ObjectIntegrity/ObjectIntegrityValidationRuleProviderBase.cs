/*
 * Base for providers of property integrity rules for one type. Subclasses supply every rule, and
 * the public overload keeps those whose PropertyName matches.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.ObjectIntegrity
{
    public abstract class ObjectIntegrityValidationRuleProviderBase : IObjectIntegrityValidationRuleProvider
    {
        public abstract Type TypeRulesAreProvidedFor { get; }

        protected Microsoft.Practices.Unity.IUnityContainer Container { get; private set; }

        #region Constructors

        protected ObjectIntegrityValidationRuleProviderBase(Microsoft.Practices.Unity.IUnityContainer container)
        {
            Container = container;
        }

        #endregion

        abstract protected IEnumerable<IObjectIntegrityValidationRule> GetValidationRules();

        /// <summary>
        /// Matching uses string ==, which is ordinal and case-sensitive, and runs lazily against a
        /// fresh rule set on each enumeration.
        /// </summary>
        public IEnumerable<IObjectIntegrityValidationRule> GetValidationRules(string propertyNameToValidate)
        {
            foreach(var rule in GetValidationRules())
            {
                if(rule.PropertyName==propertyNameToValidate)
                {
                    yield return rule;
                }
            }
        }
    }
}
