/*
 * Describes the offline import choice, which works only from a job. Create finds the first
 * JobHeader among the source objects and converts its JobHeaderID into an entity identifier
 * through the domain entities provider. It then publishes that identifier on an offline-import
 * topic. No lookup service is used, and the event carries the identifier alone.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationCreation
{
    public class CdsOfflineImportDeclarationCreator : IDeclarationCreationInfo
    {
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public string GroupName
        {
            get { return Resources.DeclarationCreationGroupName; }
        }

        public string SubGroupName
        {
            get { return "Import"; }
        }

        public int SubGroupOrder
        {
            get { return 50; }
        }

        public string DisplayText
        {
            get { return Resources.CdsOfflineImportDeclarationCreatorDisplayText; }
        }

        public string DeclarationType
        {
            get { return "Import"; }
        }

        public bool IsInventoryLinkedDeclarationType
        {
            get { return false; }
        }

        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/oli"; }
        }

        public bool IsImportDeclarationType
        {
            get { return true; }
        }

        public bool IsExportDeclarationType
        {
            get { return false; }
        }

        /// <summary>
        /// True here fits Create, which publishes nothing unless a JobHeader is among the source
        /// objects.
        /// </summary>
        public bool OnlyShownWhenCreatingFromJob
        {
            get { return true; }
        }

        public bool OmitWhenCreatingFromJob
        {
            get { return false; }
        }

        public TransportTypeEnum ApplicableTransportTypes
        {
            get { return TransportTypeEnum.LAND | TransportTypeEnum.SEA | TransportTypeEnum.AIRCRAFT; }
        }

        public CdsOfflineImportDeclarationCreator(IEventPublicationService eventPublicationService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_EventPublicationService = eventPublicationService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            // The null check is needed because OfType throws on a null sequence. Entries that are
            // null or not a JobHeader are skipped, and only the first match is used.
            var jobHeader = objectsToCreateFrom == null ? null : objectsToCreateFrom.OfType<JobHeader>().FirstOrDefault();
            if (jobHeader == null)
            {
                // This is the only path that returns false, and no event is published on it.
                return false;
            }
            IEntityIdentifier jobId = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.JobHeaderID);
            // Unlike the online creators, the topic carries just the job identifier, not a payload
            // object holding the source objects.
            m_EventPublicationService.PublishEvent("event://cds/offlineImportDeclaration/newDeclaration", jobId);
            return true;
        }
    }
}
