/*
 * Builds a new safety and security declaration from a list of related entity identifiers. It
 * creates an empty declaration entity, resolves the registered populators from the Unity container
 * and runs them in ascending Priority. Each populator writes its part of the declaration using the
 * same identifiers and related-entities provider. Afterwards it asks the related-entities provider
 * for the CDS declaration and job that the identifiers point to, and returns their identifiers
 * alongside the declaration.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Microsoft.Practices.Unity;

    public class SafetyAndSecurityDeclarationProvider : ISafetyAndSecurityDeclarationProvider
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_UnityContainer;
        private readonly ISafetyAndSecurityDeclarationRelatedEntitiesProvider m_RelatedEntitiesProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public SafetyAndSecurityDeclarationProvider(IUnityContainer unityContainer, ISafetyAndSecurityDeclarationRelatedEntitiesProvider relatedEntitiesProvider, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_UnityContainer = unityContainer;
            m_RelatedEntitiesProvider = relatedEntitiesProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// relatedIdentifiers must not be null, because the foreach over it would throw; an empty
        /// list still builds and populates a declaration.
        /// </summary>
        public BuildNewCdsDeclarationResult BuildNewSafetyAndSecurityDeclaration(IList<IEntityIdentifier> relatedIdentifiers)
        {
            Logger.Debug(x => x.Message("Safety and security declaration provider invoked with [{0}] related identifiers...", relatedIdentifiers.Count));

            foreach (var relatedIdentifier in relatedIdentifiers)
            {
                Logger.Debug(x => x.Message("Related identifier of type: [{0}] has ID: [{1}]", relatedIdentifier.EntityType, relatedIdentifier.Id));
            }

            var safetyAndSecurityDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDeclaration>();

            Logger.Debug(x => x.Message("Resolving all instances of ISafetyAndSecurityDeclarationPopulator from unity"));
            // Unity's ResolveAll returns the named registrations of the interface, so a populator
            // must be registered under a name to take part in population.
            var populators = m_UnityContainer.ResolveAll<ISafetyAndSecurityDeclarationPopulator>();

            // OrderBy is stable, so populators with equal Priority, such as two at 1, run in the
            // order ResolveAll returned them; a populator with Priority 2 would run after both and
            // see the values they set.
            foreach (var populator in populators.OrderBy(x => x.Priority))
            {
                populator.PopulateDeclaration(safetyAndSecurityDeclaration, relatedIdentifiers, m_RelatedEntitiesProvider);
            }

            // Looked up after population and independently of what the populators did; a null
            // result leaves AssociatedCdsDeclaration null in the returned result.
            ICdsDeclaration associatedCdsDeclaration = m_RelatedEntitiesProvider.GetAssociatedCdsDeclaration(relatedIdentifiers);
            IEntityIdentifier associatedCdsDeclarationIdentifier = null;

            if (associatedCdsDeclaration != null)
            {
                Logger.Debug(x => x.Message("Appending CDS declaration with LRN: [{0}] to result to indicate that this is the CDS declaration the Safety and security declaration was populated from",
                                                        associatedCdsDeclaration.LocalReferenceNumber));
                associatedCdsDeclarationIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(associatedCdsDeclaration);
            }

            // Follows the same pattern as the CDS lookup: when no job is found, AssociatedJob
            // stays null.
            IJobHeader associatedJob = m_RelatedEntitiesProvider.GetAssociatedJobHeader(relatedIdentifiers);
            IEntityIdentifier associatedJobIdentifier = null;

            if (associatedJob != null)
            {
                Logger.Debug(x => x.Message("Appending Job with Job Reference: [{0}] to result to indicate that this is the Job the Safety and security declaration was populated from",
                                            associatedJob.JobReference));
                associatedJobIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(associatedJob);
            }

            return new BuildNewCdsDeclarationResult
            {
                SafetyAndSecurityDeclaration = safetyAndSecurityDeclaration,
                AssociatedCdsDeclaration = associatedCdsDeclarationIdentifier,
                AssociatedJob = associatedJobIdentifier
            };
        }
    }
}
