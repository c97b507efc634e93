/*
 * Describes one menu entry, the full export declaration, through fixed text and key properties. On
 * Create it publishes a new-declaration event whose payload carries a declaration type looked up
 * by a fixed id. The two services arrive through the constructor and are touched only inside
 * Create, so the properties can be read at any time, while Create needs both services to be
 * non-null.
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
    public class CdsExportFullDeclarationTraderDressRehearsalCreator : ICdsDeclarationTraderDressRehearsalCreationInfo
    {
        /// <summary>
        /// Both services are stored exactly as passed, with no null check, so a null service only
        /// fails when Create first dereferences it.
        /// </summary>
        private readonly IEventPublicationService m_EventPublicationService;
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
            // This is a constant. Among the export creators in this document, the full declaration
            // returns 10, the simplified one 20 and the supplementary one 40.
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

        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/efd"; }
        }

        public CdsExportFullDeclarationTraderDressRehearsalCreator(IEventPublicationService eventPublicationService, ISequoiaEntityLookupService lookupService)
        {
            m_EventPublicationService = eventPublicationService;
            m_LookupService = lookupService;
        }
        

        public bool Create()
        {
            // The lookup runs while the payload is built, before PublishEvent is entered, so if
            // the lookup throws, no event goes out. The filter puts the Guid in its default
            // lowercase, hyphenated form between single quotes after "Id = ".
            m_EventPublicationService.PublishEvent("event://cds/traderDressRehearsal/newDeclaration", new NewCdsDeclarationTraderDressRehearsalEventPayload
                                                                                                                {
                                                                                                                    TypeOfCdsDeclarationToCreate = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(string.Format("Id = '{0}'", new Guid("5694AB74-9076-4291-91D1-F9AFC3F88D65")))
                                                                                                                });
            // True is returned whenever publishing comes back without throwing; whatever the
            // lookup yielded is passed on unchecked.
            return true;
        }
    }
}
