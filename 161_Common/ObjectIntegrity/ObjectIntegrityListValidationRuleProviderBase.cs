/*
 * Base for providers of list integrity rules tied to one type and property. It keeps the Unity
 * container for subclasses and filters the full rule set by list operation.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.ObjectIntegrity
{
    public abstract class ObjectIntegrityListValidationRuleProviderBase : IObjectIntegrityListValidationRuleProvider
    {
        public abstract Type TypeRulesAreProvidedFor { get; }

        protected Microsoft.Practices.Unity.IUnityContainer Container { get; private set; }

        #region Constructors

        protected ObjectIntegrityListValidationRuleProviderBase(Microsoft.Practices.Unity.IUnityContainer container)
        {
            Container = container;
        }

        #endregion

        public abstract string PropertyRulesAreProvidedFor
        {
            get;
        }

        /// <summary>
        /// Lazy filter: each enumeration calls the abstract GetValidationRules again and yields
        /// only the rules whose MethodToValidate equals the requested operation; an empty result
        /// means no rule applies.
        /// </summary>
        public IEnumerable<IObjectIntegrityListValidationRule> GetValidationRules(ListMethodToValidate methodToValidate)
        {
            foreach(var rule in GetValidationRules())
            {
                if(rule.MethodToValidate == methodToValidate)
                {
                    yield return rule;
                }
            }
        }
        public abstract IEnumerable<IObjectIntegrityListValidationRule> GetValidationRules();
    }
}
