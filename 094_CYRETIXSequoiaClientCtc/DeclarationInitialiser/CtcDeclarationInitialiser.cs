/*
 * Builds a new, empty CTC declaration object graph so that its nested single entities and its
 * lists are not null. CreateCtcDeclaration is the only public entry point. It creates the root,
 * then the TIR holder, the representative, the consignment, and one house consignment holding one
 * item. It then fills in the header-level and consignment-level lists. Every entity instance comes
 * from the injected domain entities provider, while every list is a new List<T>. Each call builds
 * a separate graph; the only state shared between calls is the provider and the static logger.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationInitialiser
{
    using System.Collections.Generic;
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public class CtcDeclarationInitialiser : ICtcDeclarationInitialiser
    {
        /// <summary>
        /// Static, so all instances share one logger, keyed by the declaring type that reflection
        /// finds when the type is initialised.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Supplies every entity in the graph; the constructor does not check it for null, so a
        /// null provider only fails once CreateCtcDeclaration first calls it.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public CtcDeclarationInitialiser(IDomainEntitiesProvider domainEntitiesProvider)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public ICtcDeclaration CreateCtcDeclaration()
        {
            // Instatiate all the entities that are needed, and pre-populate any
            // "single" entities (i.e. entities inside entities)
            Logger.Debug(x => x.Message("Initialising declaration"));

            ICtcDeclaration ctcDeclaration = this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaration>();
            ctcDeclaration.TirHolder = this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcTirHolder>();
            // The TIR holder's party comes from InitialiseCtcParty, so it arrives with its contact
            // details already attached.
            ctcDeclaration.TirHolder.PartyInformation = this.InitialiseCtcParty();

            ctcDeclaration.Representative = this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcRepresentative>();
            // The representative gets a bare contact person rather than a full party.
            ctcDeclaration.Representative.ContactDetails = this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();

            ctcDeclaration.Consignment = this.InitialiseConsignment();
            // Add is called on HouseConsignments without assigning it first, so this relies on the
            // provider returning a declaration whose collection already exists.
            ctcDeclaration.HouseConsignments.Add(this.InitialiseFirstHouse());

            // Assigns new empty lists over whatever the provider left in these header properties.
            this.CreateCtcDeclarationHeaderLevelLists(ctcDeclaration);

            // Must run after the consignment is assigned above, because it dereferences
            // ctcDeclaration.Consignment directly.
            this.CreateConsignmentLists(ctcDeclaration.Consignment);

            return ctcDeclaration;
        }

        /// <summary>
        /// Builds the consignment's single child entities; its lists are set later by
        /// CreateConsignmentLists, called from CreateCtcDeclaration. Consignor and consignee come
        /// from separate InitialiseCtcParty calls, and each contact person comes from its own
        /// provider call.
        /// </summary>
        private ICtcConsignment InitialiseConsignment()
        {
            Logger.Debug(x => x.Message("Initialising consignment"));

            ICtcConsignment consignment =
                this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcConsignment>();
            consignment.Consignor = this.InitialiseCtcParty();
            consignment.Consignee = this.InitialiseCtcParty();

            consignment.GoodsLocation =
                this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsLocation>();
            consignment.GoodsLocation.ContactPerson =
                this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();

            consignment.CarrierContact =
                this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();

            consignment.PlaceOfLoading =
                this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcPlaceOfLoading>();

            consignment.PlaceOfUnloading =
                this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcPlaceOfLoading>();

            return consignment;
        }

        /// <summary>
        /// The first house is numbered 1 and gets its own consignor and consignee parties. It
        /// starts with seven empty lists and exactly one item. Items is added to without being
        /// assigned, so the provider-created house must already hold that collection.
        /// </summary>
        private ICtcHouseConsignment InitialiseFirstHouse()
        {
            Logger.Debug(x => x.Message("Initialising first house"));

            ICtcHouseConsignment firstHouse =
                this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignment>();
            firstHouse.SequenceNumber = 1;
            firstHouse.Consignor = this.InitialiseCtcParty();
            firstHouse.Consignee = this.InitialiseCtcParty();

            firstHouse.AdditionalInformation = new List<ICtcAdditionalInformation>();
            firstHouse.AdditionalReferences = new List<ICtcDocument>();
            firstHouse.AdditionalSupplyChainActors = new List<ICtcSupplyChainActor>();
            firstHouse.DepartureTransportationMeans = new List<ICtcTransportMeans>();
            firstHouse.PreviousDocuments = new List<ICtcPreviousDocument>();
            firstHouse.SupportingDocuments = new List<ICtcSupportingDocument>();
            firstHouse.TransportDocuments = new List<ICtcDocument>();

            firstHouse.Items.Add(this.InitialiseFirstHouseItem());

            return firstHouse;
        }

        /// <summary>
        /// The sole item is numbered 1 both within its house (GoodsItemNumber) and across the
        /// declaration (DeclarationGoodsItemNumber), matching a declaration that has one house
        /// holding one item. It gets eight empty lists and a consignee party, but no consignor.
        /// </summary>
        private ICtcHouseConsignmentItem InitialiseFirstHouseItem()
        {
            Logger.Debug(x => x.Message("Initialising first house item"));

            ICtcHouseConsignmentItem item =
                this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignmentItem>();
            item.GoodsItemNumber = 1;
            item.DeclarationGoodsItemNumber = 1;
            item.AdditionalInformation = new List<ICtcAdditionalInformation>();
            item.AdditionalReferences = new List<ICtcDocument>();
            item.AdditionalSupplyChainActors = new List<ICtcSupplyChainActor>();
            item.DangerousGoods = new List<ICtcDangerousGoods>();
            item.PackagesAndMarks = new List<ICtcPackaging>();
            item.PreviousDocuments = new List<ICtcHouseItemPreviousDocument>();
            item.SupportingDocuments = new List<ICtcSupportingDocument>();
            item.TransportDocuments = new List<ICtcDocument>();
            item.Consignee = this.InitialiseCtcParty();

            return item;
        }

        /// <summary>
        /// Every party comes with a contact person attached. A single CreateCtcDeclaration call
        /// runs this six times: once for the TIR holder, twice for the consignment, twice for the
        /// first house and once for its item.
        /// </summary>
        private ICtcParty InitialiseCtcParty()
        {
            ICtcParty party = this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
            party.ContactDetails =
                this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
            return party;
        }

        /// <summary>
        /// Sets the declaration's header-level collections to new empty lists.
        /// </summary>
        private void CreateCtcDeclarationHeaderLevelLists(ICtcDeclaration ctcDeclaration)
        {
            ctcDeclaration.Guarantees = new List<ICtcGuarantees>();
            ctcDeclaration.Authorisations = new List<ICtcAuthorisation>();
            ctcDeclaration.DeclaredExitTransitOffices = new List<ICtcDeclaredExitTransitOffice>();
            ctcDeclaration.DeclaredExitTransitOffices = new List<ICtcDeclaredExitTransitOffice>();
            ctcDeclaration.DeclaredTransitOffices = new List<ICtcDeclaredTransitOffice>();
        }

        /// <summary>
        /// Sets all ten consignment-level collections to new empty lists, so callers can add to
        /// them without null checks.
        /// </summary>
        private void CreateConsignmentLists(ICtcConsignment consignment)
        {
            consignment.AdditionalInformation = new List<ICtcAdditionalInformation>();
            consignment.AdditionalReferences = new List<ICtcDocument>();
            consignment.AdditionalSupplyChainActors = new List<ICtcSupplyChainActor>();
            consignment.DepartureTransportationMeans = new List<ICtcTransportMeans>();
            consignment.MeansOfTransportAtBorder = new List<ICtcBorderTransportMeans>();
            consignment.PreviousDocuments = new List<ICtcPreviousDocument>();
            consignment.RoutingCountries = new List<ICtcRoutingCountry>();
            consignment.SupportingDocuments = new List<ICtcSupportingDocument>();
            consignment.TransportDocuments = new List<ICtcDocument>();
            consignment.TransportEquipment = new List<ICtcTransportEquipment>();
        }
    }
}
