/*
 * Chooses an entity identifier provider by business object type and lets it build the identifier
 * from a summary. The constructor indexes every provider resolved from the Unity container by the
 * type-name part of its assembly-qualified name. CreateEntityIdentifier looks up the summary's
 * type the same way, delegates to the matching provider, and returns null when none is registered.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification
{
    /// <summary>
    /// This class looks up the appropriate <see cref="IEntityIdentifierProvider"/>.
    /// </summary>
    public class EntityIdentifierFactory : IEntityIdentifierFactory
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Keyed by type name without assembly information, the same form ParseAssemblyName
        /// produces for both providers and summaries.
        /// </summary>
        protected IDictionary<string, IEntityIdentifierProvider> Providers { get; private set; }

        public EntityIdentifierFactory(IUnityContainer unityContainer)
        {
            Providers = new Dictionary<string, IEntityIdentifierProvider>();

            foreach (var provider in unityContainer.ResolveAll<IEntityIdentifierProvider>())
            {
                // Types whose assembly-qualified name is null or empty, such as generic
                // parameters, are skipped. Add throws ArgumentException if two providers share a
                // type name, which fails construction.
                if (!string.IsNullOrEmpty(provider.BusinessObjectType.AssemblyQualifiedName))
                {
                    Providers.Add(ParseAssemblyName(provider.BusinessObjectType.AssemblyQualifiedName),
                                  provider);
                }
            }
        }

        public IEntityIdentifier CreateEntityIdentifier(BusinessObjectSummary businessObjectSummary)
        {
            Logger.Debug(x => x.Message("Looking for IEntityIdentifierProvider for business object type [{0}]", businessObjectSummary.BusinessObjectType));

            // Only InvalidOperationException, as thrown by the providers on a type mismatch, is
            // logged here before being rethrown. Other exceptions pass through unlogged.
            try
            {
                IEntityIdentifierProvider provider;
                if (Providers.TryGetValue(ParseAssemblyName(businessObjectSummary.BusinessObjectType), out provider))
                {
                    return provider.Create(businessObjectSummary);
                }
            }
            catch (InvalidOperationException ex)
            {
                Logger.Error(x => x.Message("Unexpected failure with provider: ").Exception(ex));
                throw;
            }

            Logger.Warn(x => x.Message("No registered IEntityIdentifierProvider found for business object type [{0}]", businessObjectSummary.BusinessObjectType));

            // Callers must handle null when no provider is registered for the type.
            return null;
        }

        /// <summary>
        /// Takes the text before the first comma, so "Ns.JobHeader, SomeAssembly" becomes the key
        /// "Ns.JobHeader".
        /// </summary>
        private static string ParseAssemblyName(string assemblyQualifiedName)
        {
            return assemblyQualifiedName.Split(',')[0];
        }
    }
}
