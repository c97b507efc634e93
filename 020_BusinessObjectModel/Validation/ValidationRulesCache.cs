/*
 * Caches validation rules per context and fills each entry from the registered providers on first
 * request. The singleton is created on first access of Instance with one database-backed provider.
 * GetRules builds and stores a context's list under a lock. DestroyInstance drops the singleton,
 * so the next access starts with an empty cache.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.BusinessObjectModel.Validation
{
    public class ValidationRulesCache : IValidationRulesCache
    {
        #region Singleton pattern
        private static ValidationRulesCache m_Instance;
        private static readonly object SyncRoot = new object();

        public static ValidationRulesCache Instance
        {
            get { return m_Instance ?? (m_Instance = new ValidationRulesCache()); }
        }
        #endregion

        private readonly List<IValidationRuleProvider> m_Providers = new List<IValidationRuleProvider>();
        private readonly Dictionary<string, IEnumerable<IValidationRule>> m_CachedRules = new Dictionary<string, IEnumerable<IValidationRule>>();

        internal ValidationRulesCache()
        {
            SetupProviders();
        }

        private void SetupProviders()
        {
            // add new provider which reads from the database.
            m_Providers.Add(new BusinessObjectValidationRuleProvider());
        }

        /// <summary>
        /// A provider added later affects only contexts that are not yet cached.
        /// </summary>
        internal void AddProvider(IValidationRuleProvider provider)
        {
            m_Providers.Add(provider);
        }

        public IEnumerable<IValidationRule> GetRules(string validationContext)
        {
            // As an iterator, this body runs only when enumeration starts. The lock stays held
            // between yields until enumeration ends or the enumerator is disposed.
            lock (SyncRoot)
            {
                if (!m_CachedRules.ContainsKey(validationContext))
                {
                    var rules = new List<IValidationRule>();
                    foreach (var p in m_Providers)
                    {
                        rules.AddRange(p.GetRules(validationContext));
                    }

                    // An exception from a provider skips this Add, so the context is queried again
                    // on the next call. An empty list is cached like any other.
                    m_CachedRules.Add(validationContext, rules);
                }

                foreach (var rule in m_CachedRules[validationContext])
                {
                    yield return rule;
                }
            }
        }

        internal void DestroyInstance()
        {
            m_Instance = null;
        }
    }
}
