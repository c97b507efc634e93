/*
 * Keeps an in-memory, two-level registry of grid lookup links: entity type first, then module
 * name, then a list of lookup entries. Register fills the registry, creating each level on first
 * use. GetLookupInformation reads it back for one entity type and module. Nothing is ever removed,
 * so lookups only appear after their Register calls have run.
 */
namespace CYRETIX.Sequoia.Client.Core.Lookup
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Common;

    public class GridLookupInformationFactory : IGridLookupInformationFactory
    {
        /// <summary>
        /// Outer key is the registration type, inner key the module name; each list keeps entries
        /// in registration order.
        /// </summary>
        private readonly Dictionary<Type, Dictionary<string, IList<IGridLookupInformation>>> m_LookupInformationCache = new Dictionary<Type, Dictionary<string, IList<IGridLookupInformation>>>();

        public IList<IGridLookupInformation> GetLookupInformation<TDomainObject>(string moduleName)
                                where TDomainObject : ISequoiaEntity
        {
            Dictionary<string, IList<IGridLookupInformation>> moduleLookupLinks;

            if (!m_LookupInformationCache.TryGetValue(typeof(TDomainObject), out moduleLookupLinks))
            {
                // An unregistered type gets a fresh empty list, so callers adding to it do not
                // change the registry.
                return new List<IGridLookupInformation>();
            }

            // Missing-module handling is left to SafeGetValue.
            return moduleLookupLinks.SafeGetValue(moduleName);
        }

        public void Register(string associatedModuleName,
                            Type registrationType,
                            Type lookupType,
                            string lookupProperty,
                            string gridBoundColumnPropertyName)
        {
            Dictionary<string, IList<IGridLookupInformation>> moduleLookupLinks;

            // Creates the per-type dictionary on first registration for that type.
            if (!m_LookupInformationCache.TryGetValue(registrationType, out moduleLookupLinks))
            {
                moduleLookupLinks = new Dictionary<string, IList<IGridLookupInformation>>();
                m_LookupInformationCache.Add(registrationType, moduleLookupLinks);
            }

            IList<IGridLookupInformation> lookupInformationList;

            // Module names are compared with the default string comparer, so differing case gives
            // separate lists.
            if (!moduleLookupLinks.TryGetValue(associatedModuleName, out lookupInformationList))
            {
                lookupInformationList = new List<IGridLookupInformation>();
                moduleLookupLinks.Add(associatedModuleName, lookupInformationList);
            }

            // Duplicates are not checked, so registering the same lookup twice adds two entries.
            lookupInformationList.Add(new GridLookupInformation(lookupType, lookupProperty, gridBoundColumnPropertyName));
        }
    }
}
