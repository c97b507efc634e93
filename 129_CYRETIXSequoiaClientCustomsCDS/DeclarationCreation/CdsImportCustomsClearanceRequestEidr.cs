/*
 * Describes the import clearance-request choice for the declaration-creation list. Unlike the
 * other online creators here, it reports itself as inventory-linked and uses a key without the
 * live segment. Create follows the same route as they do: it looks up the internal declaration
 * type by a fixed Id, publishes it with the source objects on the new-declaration topic, and
 * returns true.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationCreation
{
    public class CdsImportCustomsClearanceRequestEidr : IDeclarationCreationInfo
    {
        private ISequoiaEntityLookupService m_LookupService;
        private IEventPublicationService m_EventPublicationService;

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
            // Returns 35, against 50 for the offline import creator in this document.
            get { return 35; }
        }

        public string DisplayText
        {
            get { return "C21 (Entry In Declarant's Records - EIDR)"; }
        }

        public string DeclarationType
        {
            get { return "Import"; }
        }
        
        /// <summary>
        /// True only for this creator among those in this document; all the others return false.
        /// </summary>
        public bool IsInventoryLinkedDeclarationType
        {
            get { return true; }
        }

        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/ice"; }
        }
        
        public bool IsImportDeclarationType
        {
            get { return true; }
        }

        public bool IsExportDeclarationType
        {
            get { return false; }
        }

        public bool OnlyShownWhenCreatingFromJob
        {
            get { return false; }
        }

        public bool OmitWhenCreatingFromJob
        {
            get { return false; }
        }

        public TransportTypeEnum ApplicableTransportTypes
        {
            get { return TransportTypeEnum.ALL; }
        }

        public CdsImportCustomsClearanceRequestEidr(IEventPublicationService eventPublicationService, ISequoiaEntityLookupService lookupService)
        {
            m_EventPublicationService = eventPublicationService;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Always returns true. The objects are never inspected, so no job is required, in contrast
        /// to Create in the offline creators.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            // The lookup filter is Id = '<lowercase guid>' and is evaluated on every call;
            // whatever GetSingleLookup returns goes into the payload as it is.
            m_EventPublicationService.PublishEvent("event://cds/newDeclaration",
                    new NewCdsDeclarationEventPayload
                    {
                        TypeOfCdsDeclarationToCreate = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(string.Format("Id = '{0}'", new Guid("C1C67329-A098-4966-BC42-9F21A7ABBA20"))),

                        ObjectsToCreateFrom = objectsToCreateFrom,
                    });

            return true;
        }
    }
}
