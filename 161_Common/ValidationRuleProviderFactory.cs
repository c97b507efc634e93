/*
 * Singleton that finds the rule provider for a type or entity across three kinds: on-demand,
 * object-integrity and object-integrity list. SetContainer resolves every registered provider of
 * each kind from Unity. The lookups then map a type to the rule type of the first provider that
 * fits, caching hits per kind in a dictionary and misses in a list. SetContainer does not clear
 * those caches, so a type looked up before the providers are loaded stays unsupported. The public
 * getters turn the cached rule type back into a provider by searching the list again.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Validation.ObjectIntegrity;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    public class ValidationRuleProviderFactory
    {
        private static readonly ValidationRuleProviderFactory PrivateInstance;

        private IUnityContainer m_UnityContainer;

        public static ValidationRuleProviderFactory Instance
        {
            get { return PrivateInstance; }
        }

        //ON-DEMAND VALIDATION
        private IList<IOnDemandValidationRuleProvider> m_OnDemandProviders = new List<IOnDemandValidationRuleProvider>();
        /// <summary>
        /// Cache of validated type to rule type for on-demand lookups; the list below records types
        /// already found to have no provider.
        /// </summary>
        private readonly IDictionary<Type, Type> m_OnDemandProviderTypeMappingDictionary = new Dictionary<Type, Type>();
        private readonly IList<Type> m_OnDemandProviderNotSupported = new List<Type>();

        //OBJECT INTEGRITY
        //Integrity
        private IList<IObjectIntegrityValidationRuleProvider> m_ObjectIntegrityProviders = new List<IObjectIntegrityValidationRuleProvider>();
        private readonly IDictionary<Type, Type> m_ObjectIntegrityProviderTypeMappingDictionary = new Dictionary<Type, Type>();
        private readonly IList<Type> m_ObjectIntegrityProviderNotSupported = new List<Type>();

        //Lists
        private IList<IObjectIntegrityListValidationRuleProvider> m_ObjectIntegrityListProviders = new List<IObjectIntegrityListValidationRuleProvider>();
        /// <summary>
        /// Same cache pair for list providers, keyed by type alone even though the final pick also
        /// matches a property name.
        /// </summary>
        private readonly IDictionary<Type, Type> m_ObjectIntegrityListProviderTypeMappingDictionary = new Dictionary<Type, Type>();
        private readonly IList<Type> m_ObjectIntegrityListProviderNotSupported = new List<Type>();

        /// <summary>
        /// Builds the one instance; the private constructor below stops any other from being made.
        /// </summary>
        static ValidationRuleProviderFactory()
        {
            PrivateInstance = new ValidationRuleProviderFactory();
        }

        private ValidationRuleProviderFactory()
        {
        }

        /// <summary>
        /// Returns null when no provider fits. The type passed is used as is, not its runtime type.
        /// When several providers share the matched rule type, the first in list order is returned.
        /// </summary>
        public IObjectIntegrityValidationRuleProvider GetObjectIntegrityValidationRuleProvider(Type typeOfObjectToValidate)
        {
            Type ruleTypeToLookFor = GetObjectIntegrityRuleType(typeOfObjectToValidate);

            if (ruleTypeToLookFor == null)
            {
                return null;
            }

            return m_ObjectIntegrityProviders.First(x => x.TypeRulesAreProvidedFor == ruleTypeToLookFor);
        }

        private Type GetObjectIntegrityRuleType(object objectBeingValidated)
        {
            // Accepts a Type or any other object; for a non-Type object its runtime type is what
            // gets matched.
            var typeToValidateAgainst = objectBeingValidated is Type ? ((Type)objectBeingValidated) : objectBeingValidated.GetType();

            Type ruleTypeToLookFor;

            //Do we already know about this type
            if (m_ObjectIntegrityProviderTypeMappingDictionary.TryGetValue(typeToValidateAgainst, out ruleTypeToLookFor))
            {
                return ruleTypeToLookFor;
            }

            // Have we already determined we don't support this type
            if (m_ObjectIntegrityProviderNotSupported.Contains(typeToValidateAgainst))
            {
                // ruleTypeToLookFor is still null here because the failed TryGetValue resets it,
                // so a known-unsupported type yields null.
                return ruleTypeToLookFor;
            }

            //Do we have rules for this type
            foreach (var ruleProvider in m_ObjectIntegrityProviders)
            {
                if (typeToValidateAgainst.IsInterface)
                {
                    //If we have an interface we want a perfect match, not to find rules for an interface that the object presents
                    if (typeToValidateAgainst != ruleProvider.TypeRulesAreProvidedFor)
                    {
                        continue;
                    }

                    m_ObjectIntegrityProviderTypeMappingDictionary.Add(typeToValidateAgainst, ruleProvider.TypeRulesAreProvidedFor);

                    return ruleProvider.TypeRulesAreProvidedFor;
                }

                // For a class or struct, a provider matches when the type implements the
                // provider's type as an interface, so a provider declared for a class never
                // matches here. Example: with providers for IA then IB, a class implementing both
                // maps to IA, the first in list order.
                if (typeToValidateAgainst.GetInterfaces().Contains(ruleProvider.TypeRulesAreProvidedFor))
                {
                    m_ObjectIntegrityProviderTypeMappingDictionary.Add(typeToValidateAgainst, ruleProvider.TypeRulesAreProvidedFor);

                    return ruleProvider.TypeRulesAreProvidedFor;
                }
            }

            // Recording the miss lets later calls for this type skip the loop. It also happens
            // while the provider list is still empty before SetContainer.
            m_ObjectIntegrityProviderNotSupported.Add(typeToValidateAgainst);

            return ruleTypeToLookFor;
        }

        public IObjectIntegrityListValidationRuleProvider GetObjectIntegrityListValidationRuleProvider(Type typeOfObjectToValidate, string propertyNameToValidate)
        {
            Type ruleTypeToLookFor = GetObjectIntegrityListRuleType(typeOfObjectToValidate);

            if (ruleTypeToLookFor == null)
            {
                return null;
            }

            // Unlike the other getters, this one uses FirstOrDefault: the type may map to a rule
            // type while no provider covers the named property, giving null.
            return m_ObjectIntegrityListProviders.FirstOrDefault(x => x.TypeRulesAreProvidedFor == ruleTypeToLookFor && x.PropertyRulesAreProvidedFor == propertyNameToValidate);
        }

        /// <summary>
        /// Same search as GetObjectIntegrityRuleType, over the list providers; the property name
        /// plays no part in which rule type is cached.
        /// </summary>
        private Type GetObjectIntegrityListRuleType(object objectBeingValidated)
        {
            var typeToValidateAgainst = objectBeingValidated is Type ? ((Type)objectBeingValidated) : objectBeingValidated.GetType();

            Type ruleTypeToLookFor;

            //Do we already know about this type
            if (m_ObjectIntegrityListProviderTypeMappingDictionary.TryGetValue(typeToValidateAgainst, out ruleTypeToLookFor))
            {
                return ruleTypeToLookFor;
            }

            // Have we already determined we don't support this type
            if (m_ObjectIntegrityListProviderNotSupported.Contains(typeToValidateAgainst))
            {
                return ruleTypeToLookFor;
            }

            //Do we have rules for this type
            foreach (var ruleProvider in m_ObjectIntegrityListProviders)
            {
                if (typeToValidateAgainst.IsInterface)
                {
                    //If we have an interface we want a perfect match, not to find rules for an interface that the object presents
                    if (typeToValidateAgainst != ruleProvider.TypeRulesAreProvidedFor)
                    {
                        continue;
                    }

                    m_ObjectIntegrityListProviderTypeMappingDictionary.Add(typeToValidateAgainst, ruleProvider.TypeRulesAreProvidedFor);

                    return ruleProvider.TypeRulesAreProvidedFor;
                }

                if (typeToValidateAgainst.GetInterfaces().Contains(ruleProvider.TypeRulesAreProvidedFor))
                {
                    m_ObjectIntegrityListProviderTypeMappingDictionary.Add(typeToValidateAgainst, ruleProvider.TypeRulesAreProvidedFor);

                    return ruleProvider.TypeRulesAreProvidedFor;
                }
            }

            m_ObjectIntegrityListProviderNotSupported.Add(typeToValidateAgainst);

            return ruleTypeToLookFor;
        }

        /// <summary>
        /// An entity supplying its own provider wins outright. If it returns null, or something
        /// that is not an on-demand provider, the shared lookup is used. The entity's runtime type,
        /// not T, decides the match.
        /// </summary>
        public IOnDemandValidationRuleProvider GetOnDemandValidationRuleProvider<T>(T entityToValidate) where T : ISequoiaEntity
        {
            var providerEmbeddedInEntity = entityToValidate as ICustomOnDemandValidationRuleProvider;

            if (providerEmbeddedInEntity != null)
            {
                var customOnDemandValidationRuleProvider = providerEmbeddedInEntity.GetCustomValidationRuleProvider() as IOnDemandValidationRuleProvider;

                if (customOnDemandValidationRuleProvider != null)
                {
                    return customOnDemandValidationRuleProvider;
                }
            }

            Type ruleTypeToLookFor = GetOnDemandRuleType(entityToValidate);

            if (ruleTypeToLookFor == null)
            {
                return null;
            }

            return m_OnDemandProviders.First(x => x.TypeRulesAreProvidedFor == ruleTypeToLookFor);
        }

        private Type GetOnDemandRuleType(object objectBeingValidated)
        {
            var typeToValidateAgainst = objectBeingValidated is Type ? ((Type)objectBeingValidated) : objectBeingValidated.GetType();

            Type ruleTypeToLookFor;

            //Do we already know about this type
            if (m_OnDemandProviderTypeMappingDictionary.TryGetValue(typeToValidateAgainst, out ruleTypeToLookFor))
            {
                return ruleTypeToLookFor;
            }

            // Have we already determined we don't support this type
            if (m_OnDemandProviderNotSupported.Contains(typeToValidateAgainst))
            {
                return ruleTypeToLookFor;
            }

            //Do we have rules for this type
            foreach (OnDemandValidationRuleProviderBase ruleProvider in m_OnDemandProviders)
            {
                // The foreach casts each provider to OnDemandValidationRuleProviderBase, so every
                // registered on-demand provider must derive from it or the loop throws
                // InvalidCastException.
                if (typeToValidateAgainst.IsInterface)
                {
                    //If we have an interface we want a perfect match, not to find rules for an interface that the object presents
                    if (typeToValidateAgainst != ruleProvider.TypeRulesAreProvidedFor)
                    {
                        continue;
                    }

                    m_OnDemandProviderTypeMappingDictionary.Add(typeToValidateAgainst, ruleProvider.TypeRulesAreProvidedFor);

                    return ruleProvider.TypeRulesAreProvidedFor;
                }

                if (typeToValidateAgainst.GetInterfaces().Contains(ruleProvider.TypeRulesAreProvidedFor))
                {
                    m_OnDemandProviderTypeMappingDictionary.Add(typeToValidateAgainst, ruleProvider.TypeRulesAreProvidedFor);

                    return ruleProvider.TypeRulesAreProvidedFor;
                }
            }

            m_OnDemandProviderNotSupported.Add(typeToValidateAgainst);

            return ruleTypeToLookFor;
        }

        /// <summary>
        /// Replaces each list with a fresh snapshot from the container; providers registered later
        /// are not seen until SetContainer runs again.
        /// </summary>
        private void CreateProviders()
        {
            m_OnDemandProviders = m_UnityContainer.ResolveAll<IOnDemandValidationRuleProvider>().ToList();
            m_ObjectIntegrityProviders = m_UnityContainer.ResolveAll<IObjectIntegrityValidationRuleProvider>().ToList();
            m_ObjectIntegrityListProviders = m_UnityContainer.ResolveAll<IObjectIntegrityListValidationRuleProvider>().ToList();
        }

        /// <summary>
        /// Must run before lookups can succeed; every call re-resolves all three provider kinds.
        /// </summary>
        internal void SetContainer(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            CreateProviders();
        }
    }
}
