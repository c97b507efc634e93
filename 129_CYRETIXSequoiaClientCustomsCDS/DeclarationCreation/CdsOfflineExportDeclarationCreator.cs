/*
 * Describes the offline export choice, which needs a job. Create pulls the first JobHeader out of
 * the source objects, turns its id into an entity identifier and publishes only that identifier on
 * an offline-export topic. Whether the choice counts as an export type is decided once, in the
 * constructor, from a distributed client setting that holds a date. That date is compared with the
 * local clock at that moment, and the result stays fixed for the object's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationCreation
{
    public class CdsOfflineExportDeclarationCreator : IDeclarationCreationInfo
    {
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public string GroupName
        {
            get { return Resources.DeclarationCreationGroupName; }
        }

        public string SubGroupName
        {
            get { return "Export"; }
        }

        public int SubGroupOrder
        {
            get { return 50; }
        }

        public string DisplayText
        {
            get { return Resources.CdsOfflineExportDeclarationCreatorDisplayText; }
        }

        public string DeclarationType
        {
            get { return "Export"; }
        }

        public bool IsInventoryLinkedDeclarationType
        {
            get { return false; }
        }

        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/ole"; }
        }

        public bool IsImportDeclarationType
        {
            get { return false; }
        }

        /// <summary>
        /// The setter is private and only the constructor writes it, so later changes to the
        /// setting or the clock have no effect on an existing instance.
        /// </summary>
        public bool IsExportDeclarationType { get; private set; }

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
            // Three flags combined with bitwise OR, where the online creators return ALL.
            get { return TransportTypeEnum.LAND | TransportTypeEnum.SEA | TransportTypeEnum.AIRCRAFT; }
        }

        public CdsOfflineExportDeclarationCreator(IEventPublicationService eventPublicationService, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_EventPublicationService = eventPublicationService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;

             IDistributedClientSettingLookup togglePhase1ILEMessagingSetting = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnablePhase1ILEMessaging'");

            // The setting's Value must parse as a date under DateTime.Parse with the current
            // culture; if it does not, the constructor throws and no creator is built.
            DateTime phase1EnabledDate = DateTime.Parse(togglePhase1ILEMessagingSetting.Value);
            
            // Compare returns zero or less when the setting's moment is now or earlier. A value
            // one day in the past therefore yields true, and one day ahead yields false.
            // DateTime.Now is local time.
            IsExportDeclarationType = DateTime.Compare(phase1EnabledDate, DateTime.Now) <= 0;
        }

        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            // The null check comes before OfType. OfType skips nulls and objects of other types.
            // Only the first JobHeader is used, and any further ones are ignored.
            var jobHeader = objectsToCreateFrom == null ? null : objectsToCreateFrom.OfType <JobHeader>().FirstOrDefault();
            // When the input is null or holds no JobHeader, nothing is published and false is
            // returned.
            if (jobHeader == null)
            {
                return false;
            }
            IEntityIdentifier jobId = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.JobHeaderID);
            m_EventPublicationService.PublishEvent("event://cds/offlineExportDeclaration/newDeclaration", jobId);
            return true;
        }
    }
}
