/*
 * Defines the supplementary import declaration entry with constant labels, an ordering value and a
 * key string. Create looks up an internal declaration type whose id matches a fixed Guid and
 * publishes it as TypeOfCdsDeclarationToCreate on the trader dress rehearsal new-declaration
 * event. Its export counterpart has the same display text and ordering value, so the subgroup, key
 * and Guid are the only differences. The services given to the constructor are used only by
 * Create.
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
    public class CdsSupplementaryImportDeclarationTraderDressRehearsalCreator : ICdsDeclarationTraderDressRehearsalCreationInfo
    {
        /// <summary>
        /// These are assigned once from the constructor with no null check; a null service surfaces
        /// as an exception inside Create.
        /// </summary>
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly ISequoiaEntityLookupService m_LookupService;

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
            // The value 40 is the highest among the import creators in this document and matches
            // the export supplementary creator.
            get { return 40; }
        }

        public string DisplayText
        {
            get { return "Supplementary Declaration"; }
        }

        public string DeclarationType
        {
            get { return "Import"; }
        }

        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/isd"; }
        }

        public CdsSupplementaryImportDeclarationTraderDressRehearsalCreator(IEventPublicationService eventPublicationService, ISequoiaEntityLookupService lookupService)
        {
            m_EventPublicationService = eventPublicationService;
            m_LookupService = lookupService;
        }
        

        public bool Create()
        {
            // The lookup runs during payload construction, before the event is raised, so a lookup
            // exception prevents publishing. string.Format writes the Guid in default lowercase,
            // hyphenated form inside single quotes.
            m_EventPublicationService.PublishEvent("event://cds/traderDressRehearsal/newDeclaration", new NewCdsDeclarationTraderDressRehearsalEventPayload
                                                                                                                {
                                                                                                                    TypeOfCdsDeclarationToCreate = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(string.Format("Id = '{0}'", new Guid("8178F155-2E18-4B3D-BA33-A89A00885D83")))
                                                                                                                });
            // No false result exists here; errors propagate as exceptions instead.
            return true;
        }
    }
}
