/*
 * Gives a freshly created safety and security declaration its empty sub-objects, so later code
 * finds non-null parties, lists and customs office. Each party role gets its own
 * CreateSequoiaEntity call, the seal and itinerary lists start empty, and a customs office entity
 * is created for first entry. Exactly one item is added, built by the item initialiser and
 * numbered 1.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration
{
    using System.Collections.Generic;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public class SafetyAndSecurityDeclarationInitialiser : ISafetyAndSecurityDeclarationPopulator
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
     
        /// <summary>
        /// Shares priority 1 with the local reference populator, but the two set different
        /// properties, so the order between them does not change the result.
        /// </summary>
        public int Priority
        {
            get
            {
                return 1;
            }
        }

        public SafetyAndSecurityDeclarationInitialiser(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void PopulateDeclaration(ISafetyAndSecurityDeclaration declaration, IList<IEntityIdentifier> relatedIdentifiers, ISafetyAndSecurityDeclarationRelatedEntitiesProvider relatedEntitiesProvider)
        {
            Logger.Debug(x => x.Message("Initialising Safety and security declaration"));
            
            // InitialiseParty is called once per role, so each of the five roles gets its own
            // CreateSequoiaEntity call rather than one shared instance.
            declaration.Consignor = this.InitialiseParty();
            declaration.Consignee = this.InitialiseParty();
            declaration.EntryCarrierTrader = this.InitialiseParty();
            declaration.LodgingSummaryDeclarationPerson = this.InitialiseParty();
            declaration.NotifyParty = this.InitialiseParty();
            declaration.Seals = new List<ISafetyAndSecuritySeal>();
            declaration.Itineraries = new List<ISafetyAndSecurityRoutingCountry>();
            declaration.CustomsOfficeFirstEntry = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityCustomsOffice>();

            // The new item is numbered 1 because it is the declaration's only item, and the new
            // list replaces whatever Items held before.
            var singleItem = new SafetyAndSecurityDeclarationItemInitialiser(m_DomainEntitiesProvider).CreateInitialisedItem();
            singleItem.ItemNumber = 1;
            declaration.Items = new List<ISafetyAndSecurityDeclarationItem> { singleItem };
        }

        private ISafetyAndSecurityParty InitialiseParty()
        {
            return m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();
        }
    }
}
