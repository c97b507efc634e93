/*
 * Describes the full export declaration choice for the declaration-creation list, using constant
 * values for grouping, display text, permission key and applicability. Picking it does not create
 * a declaration here. Create resolves an internal declaration type through the lookup service and
 * publishes it, with the caller's source objects, on the same new-declaration topic that the other
 * online creators use. Everything after that is left to whatever handles that event.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationCreation
{
    public class CdsExportFullDeclarationCreator: IDeclarationCreationInfo
    {
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public string GroupName
        {
            get { return Properties.Resources.DeclarationCreationGroupName; }
        }

        public string SubGroupName
        {
            get { return "Export"; }
        }

        /// <summary>
        /// The lowest of the export values in this document: 10, against 30 and 50.
        /// </summary>
        public int SubGroupOrder
        {
            get { return 10; }
        }

        public string DisplayText
        {
            get { return "Standard (Full Export Declaration)"; }
        }

        public string DeclarationType
        {
            get { return "Export"; }
        }

        public bool IsInventoryLinkedDeclarationType
        {
            get { return false; }
        }

        /// <summary>
        /// Each creator in this document returns a distinct key; this one differs from the
        /// clearance request creator's key only in its last segment.
        /// </summary>
        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/live/efd"; }
        }

        public bool IsImportDeclarationType
        {
            get { return false; }
        }

        public bool IsExportDeclarationType
        {
            get { return true; }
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

        public CdsExportFullDeclarationCreator(IEventPublicationService eventPublicationService, ISequoiaEntityLookupService lookupService)
        {
            m_EventPublicationService = eventPublicationService;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Publishes and returns true without looking at objectsToCreateFrom, which may be null.
        /// Any exception from the lookup or the publish call reaches the caller, since nothing here
        /// catches it.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            // The Id filter is rebuilt from a fixed Guid on every call, so the lookup result is
            // never cached between selections.
            m_EventPublicationService.PublishEvent("event://cds/newDeclaration",
                    new NewCdsDeclarationEventPayload
                    {
                        //Internal Declaration Type
                        TypeOfCdsDeclarationToCreate = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(string.Format("Id = '{0}'", new Guid("5694AB74-9076-4291-91D1-F9AFC3F88D65"))),

                        ObjectsToCreateFrom = objectsToCreateFrom,
                    });

            return true;
        }
    }
}
