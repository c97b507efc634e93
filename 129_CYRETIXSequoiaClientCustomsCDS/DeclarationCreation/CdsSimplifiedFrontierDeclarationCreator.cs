/*
 * Offers the simplified frontier declaration as the second Import entry (order 20), flagged as
 * inventory linked. Like the other creators in this group, it does not build a declaration. Create
 * looks up the internal CDS declaration type with a fixed Id, places it with the caller's objects
 * in a NewCdsDeclarationEventPayload, and publishes that on the new-declaration topic, leaving
 * creation to the subscriber.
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

    public class CdsSimplifiedFrontierDeclarationCreator : IDeclarationCreationInfo
    {
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public string GroupName { get { return Properties.Resources.DeclarationCreationGroupName; } }
        public string SubGroupName { get { return "Import"; } }
        /// <summary>
        /// The simplified export creator also uses 20, but in the Export sub-group.
        /// </summary>
        public int SubGroupOrder { get { return 20; } }
        /// <summary>
        /// The same label is used by the simplified export creator, so DeclarationType is what
        /// tells the two apart.
        /// </summary>
        public string DisplayText { get { return "Simplified Declaration"; } }
        public string DeclarationType { get { return "Import"; } }
        public bool IsInventoryLinkedDeclarationType { get { return true; } }
        public string DeclarationCreationAuthorisationKey { get { return "action://declaration/uk/create/sfd"; } }
        public bool IsImportDeclarationType { get { return true; } }
        public bool IsExportDeclarationType { get { return false; } }
        public bool OnlyShownWhenCreatingFromJob { get { return false; } }
        public bool OmitWhenCreatingFromJob { get { return false; } }
        public CYRETIX.Sequoia.Common.Domain.Enum.TransportTypeEnum ApplicableTransportTypes
        { get { return CYRETIX.Sequoia.Common.Domain.Enum.TransportTypeEnum.All; } }

        /// <summary>
        /// The services are stored for Create, with nothing else done at construction.
        /// </summary>
        public CdsSimplifiedFrontierDeclarationCreator(
            IEventPublicationService eventPublicationService,
            ISequoiaEntityLookupService lookupService)
        {
            m_EventPublicationService = eventPublicationService;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// The lookup is evaluated inside the payload initializer, before publishing. If it throws,
        /// the event is never sent. An empty object sequence is still forwarded, since it is passed
        /// on without being enumerated.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            // The lookup receives the text Id = '<guid>', with the Guid in its default lowercase,
            // hyphenated form.
            m_EventPublicationService.PublishEvent(
                "event://cds/newDeclaration",
                new NewCdsDeclarationEventPayload
                {
                    TypeOfCdsDeclarationToCreate =
                        m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                            String.Format(
                                "Id = '{0}'", 
                                new Guid("53E23F3C-B7C8-494D-93EF-A89A0088406D"))),
                    ObjectsToCreateFrom = objectsToCreateFrom
                });
            
            // Always true, whatever the lookup or the publication service did.
            return true;
        }
    }
}
