/*
 * Represents the EIDR variant of the C21 import entry with fixed labels, ordering value and key.
 * Create fetches one internal declaration type by a literal Guid through the lookup service. It
 * then publishes that type in a new trader dress rehearsal payload on the shared new-declaration
 * event. Create is the only member that uses the injected services; each call repeats both the
 * lookup and the publish.
 */
using System;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.Contracts;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.DeclarationCreation
{
    public class CdsImportCustomsClearanceRequestEidrTraderDressRehearsalCreator : ICdsDeclarationTraderDressRehearsalCreationInfo
    {
        /// <summary>
        /// Unlike the sibling creators, these fields are not readonly, but in the shown code they
        /// are written only in the constructor. No null check is made on either.
        /// </summary>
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
            // The value 35 sits between the clearance request (30) and the supplementary import
            // (40) among the import creators in this document.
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

        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/ice"; }
        }

        public CdsImportCustomsClearanceRequestEidrTraderDressRehearsalCreator(IEventPublicationService eventPublicationService, ISequoiaEntityLookupService lookupService)
        {
            m_EventPublicationService = eventPublicationService;
            m_LookupService = lookupService;
        }
        

        public bool Create()
        {
            // The Guid is rendered by string.Format in its default lowercase hyphenated form
            // inside single quotes. The lookup finishes before the event is published, so a
            // throwing lookup means no event.
            m_EventPublicationService.PublishEvent("event://cds/traderDressRehearsal/newDeclaration", new NewCdsDeclarationTraderDressRehearsalEventPayload
                                                                                                                {
                                                                                                                    TypeOfCdsDeclarationToCreate = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(string.Format("Id = '{0}'", new Guid("C1C67329-A098-4966-BC42-9F21A7ABBA20")))
                                                                                                                });
            // The fixed true return holds whenever both calls complete; a null lookup result is
            // still published as is.
            return true;
        }
    }
}
