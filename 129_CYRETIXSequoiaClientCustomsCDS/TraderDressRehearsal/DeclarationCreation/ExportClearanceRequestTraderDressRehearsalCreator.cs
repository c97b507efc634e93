/*
 * Describes one creatable declaration, shown in the Export sub-group of the declaration-type tree
 * with sub-group order 30. Create does not build the declaration here; it announces a request for
 * it instead. Create looks up a single internal declaration type by a fixed Id, puts it in a
 * NewCdsDeclarationTraderDressRehearsalEventPayload and publishes it on the new-declaration event
 * for a subscriber to act on.
 */
using System;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.Contracts;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.DeclarationCreation
{
    public class CdsExportClearanceRequestTraderDressRehearsalCreator : ICdsDeclarationTraderDressRehearsalCreationInfo
    {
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
            // The declaration-type presenter sorts all creation infos by this value before they
            // reach the tree.
            get { return 30; }
        }

        public string DisplayText
        {
            get { return "C21 (Customs Clearance Request)"; }
        }

        public string DeclarationType
        {
            get { return "Export"; }
        }

        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/ecr"; }
        }

        public CdsExportClearanceRequestTraderDressRehearsalCreator(IEventPublicationService eventPublicationService, ISequoiaEntityLookupService lookupService)
        {
            m_EventPublicationService = eventPublicationService;
            m_LookupService = lookupService;
        }

        public bool Create()
        {
            // The lookup filter holds the Guid in its default hyphenated text form, inside single
            // quotes.
            var eventArgs = new NewCdsDeclarationTraderDressRehearsalEventPayload
                                  {
                                      TypeOfCdsDeclarationToCreate =
                                          m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(String.Format("Id = '{0}'", new Guid("3CAF18D7-577E-4196-B910-9B7244024C1F")))
                                      };
            m_EventPublicationService.PublishEvent("event://cds/traderDressRehearsal/newDeclaration", eventArgs);
            // The result does not depend on the lookup or on the publish call.
            return true;
        }
    }
}
