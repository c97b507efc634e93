/*
 * Offers the simplified export declaration in the Export sub-group of the declaration creation
 * group. It is not flagged as inventory linked. Create turns a selection into a published request:
 * it finds the internal CDS declaration type with a fixed Id through the lookup service, wraps it
 * with the given objects in a NewCdsDeclarationEventPayload, and publishes it on the shared
 * new-declaration topic for a subscriber to handle.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationCreation
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Interface.Declaration;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public class CdsSimplifiedDeclarationCreator : IDeclarationCreationInfo
    {
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public string GroupName { get { return Properties.Resources.DeclarationCreationGroupName; } }
        public string SubGroupName { get { return "Export"; } }
        /// <summary>
        /// Order 20 in Export, ahead of the supplementary export creator's 40.
        /// </summary>
        public int SubGroupOrder { get { return 20; } }
        /// <summary>
        /// The simplified frontier import creator uses the same text, so the two entries differ by
        /// SubGroupName and DeclarationType.
        /// </summary>
        public string DisplayText { get { return "Simplified Declaration"; } }
        public string DeclarationType { get { return "Export"; } }
        public bool IsInventoryLinkedDeclarationType { get { return false; } }
        public string DeclarationCreationAuthorisationKey { get { return "action://declaration/uk/create/live/esp"; } }
        public bool IsImportDeclarationType { get { return false; } }
        public bool IsExportDeclarationType { get { return true; } }
        public bool OnlyShownWhenCreatingFromJob { get { return false; } }
        public bool OmitWhenCreatingFromJob { get { return false; } }
        public CYRETIX.Sequoia.Common.Domain.Enum.TransportTypeEnum ApplicableTransportTypes
        { get { return CYRETIX.Sequoia.Common.Domain.Enum.TransportTypeEnum.All; } }

        /// <summary>
        /// Both services are kept unchanged for use by Create.
        /// </summary>
        public CdsSimplifiedDeclarationCreator(
            IEventPublicationService eventPublicationService,
            ISequoiaEntityLookupService lookupService)
        {
            m_EventPublicationService = eventPublicationService;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// The lookup is repeated on each call, and the payload is complete before PublishEvent
        /// runs. A lookup exception therefore means no event. The objects are forwarded as the same
        /// reference and are not enumerated here.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            // The Guid is written into the filter text Id = '<guid>' by its default ToString, in
            // lowercase with hyphens.
            m_EventPublicationService.PublishEvent(
                "event://cds/newDeclaration",
                new NewCdsDeclarationEventPayload
                {
                    TypeOfCdsDeclarationToCreate =
                        m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                            String.Format(
                                "Id = '{0}'", 
                                new Guid("1563293A-BDDD-4E6A-AE8F-901578C4EDC4"))),
                    ObjectsToCreateFrom = objectsToCreateFrom
                });

            // The result does not depend on the lookup outcome or on any subscriber; it is always
            // true.
            return true;
        }
    }
}
