/*
 * Builds the air waybill header for a shipment or consolidation, either loading the linked one or
 * creating a blank one, then runs data defaulters over it. GetAirWaybill decides which kind of
 * entity it was given. The matching lookup method asks the entity linking service for the linked
 * waybill identifier and the shipment or consolidation service for the entity itself. When a link
 * exists, the stored waybill is loaded through the data provider and mappers. Otherwise
 * MakeNewAirWaybill creates a header with its child entities and a status text from the lookup
 * service. Every defaulter from the factory then runs in priority order on the header and the
 * linked entity.
 */
namespace CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories; 
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ConsolidationService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.Shipment;
    using CYRETIX.Sequoia.TransportationService.Model;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;

    using IEntityIdentifier = CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier;
    
    /// <summary>
    /// AirwayBill Provider Class
    /// </summary>
    public class AirWaybillProvider : IAirWaybillProvider
    {
        /// <summary>
        /// Pairs the header, which stays null until it is loaded or created, with the shipment or
        /// consolidation it belongs to, so both can travel from the lookup methods back to
        /// GetAirWaybill.
        /// </summary>
        private class AirwayBillDetails
        {
            public IAirWaybillHeader Header { get; set; }

            public ISequoiaEntity LinkedEntity { get; set; }
        }

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IServiceClientFactory m_ServiceClientFactory;
     
        private readonly ITransportationDataProvider m_DataProvider;

        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        private readonly IAirWaybillDataDefaulterFactory m_AirWaybillDataDefaulterFactory;

        /// <summary>
        /// One logger shared by all instances; GetCurrentMethod inside the static initializer
        /// resolves to this class, so entries are labelled with it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Gets the entity linking service.
        /// </summary>
        /// <value>The entity linking service.</value>
        private IEntityLinkingServiceClient EntityLinkingService
        {
            // A client is requested from the factory on each access rather than kept in a field;
            // the same holds for the two properties below.
            get
            {
                return m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            }
        }

        /// <summary>
        /// Gets the consolidation service.
        /// </summary>
        /// <value>The Consolidation Service</value>
        private IConsolidationServiceClient ConsolidationService
        {
            get
            {
                return m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
            }
        }

        /// <summary>
        /// Gets the shipment service.
        /// </summary>
        /// <value>The shipment service</value>
        private IShipmentServiceClient ShipmentService
        {
            get
            {
                return m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AirWaybillProvider"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <param name="serviceClientFactory">The Service Client Factory.</param>
        /// <param name="dataProvider">Instance to data provider</param>
        /// <param name="sequoiaEntityLookupService">The sequoia entity lookup service.</param>
        /// <param name="airWaybillDataDefaulterFactory">The air waybill data defaulter factory.</param>
        public AirWaybillProvider(
                IDomainEntitiesProvider domainEntitiesProvider, 
                IServiceClientFactory serviceClientFactory, 
                ITransportationDataProvider dataProvider,
                ISequoiaEntityLookupService sequoiaEntityLookupService,
                IAirWaybillDataDefaulterFactory airWaybillDataDefaulterFactory)
        {
            // Dependencies are stored as given. The service clients are not taken here but
            // requested from the factory when they are used.
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_DataProvider = dataProvider;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_AirWaybillDataDefaulterFactory = airWaybillDataDefaulterFactory;
        }

        /// <summary>
        /// Gets the AirWaybill Header associated with the given entity.
        /// </summary>
        /// <param name="associatedEntity">The associated Entity with the AirWaybill.</param>
        /// <param name="userId">The id of the logged in user</param>
        /// <param name="airWaybillType">The type of the air way bill that need to be build up</param>
        /// <returns>
        /// Linked AirwayBill for the Shipment or Consolidation
        /// </returns>
        public IAirWaybillHeader GetAirWaybill(IEntityIdentifier associatedEntity, Guid userId, AirWaybillType airWaybillType)
        {
            AirwayBillDetails airWaybill;
            // Shipments accept the Master and House types and consolidations accept Master and
            // MasterHouse. Any other pairing throws ArgumentOutOfRangeException inside the lookup
            // method, and an entity of neither kind throws ArgumentException here.
            if (associatedEntity.IsEntityOfType<IShipment>(m_DomainEntitiesProvider))
            {
                airWaybill = GetAirWaybillAssociatedToShipment(associatedEntity, airWaybillType);
            }
            else if (associatedEntity.IsEntityOfType<IConsolidation>(m_DomainEntitiesProvider))
            {
                airWaybill = GetAirWaybillAssociatedToConsolidation(associatedEntity, airWaybillType);
            }
            else
            {
                throw new ArgumentException("associatedEntity");
            }

            // A null header means no link was found. A blank header is then created inside the
            // same details object, and LinkedEntity is kept.
            if (airWaybill.Header == null)
            {
                MakeNewAirWaybill(airWaybill, airWaybillType);
            }

            // The parent is set on both loaded and new headers. The cast throws
            // InvalidCastException if the identifier object is not also an ISequoiaEntity.
            airWaybill.Header.Parent = (ISequoiaEntity)associatedEntity;

            // Defaulters receive a one-element list holding the shipment or consolidation fetched
            // by the lookup method.
            var linkedEntities = new List<ISequoiaEntity> { airWaybill.LinkedEntity };
            // OrderBy sorts by ascending Priority and is stable. A defaulter with priority 1 runs
            // before one with 5, equal priorities keep the factory's order, and later defaulters
            // see and can overwrite what earlier ones wrote.
            foreach (var defaulter in m_AirWaybillDataDefaulterFactory.GetAirWaybillDataDefaulters().OrderBy(x => x.Priority).ToList())
            {
                defaulter.DefaultData(airWaybill.Header, userId, linkedEntities);
            }

            return airWaybill.Header;
        }

        private void MakeNewAirWaybill(
            AirwayBillDetails header, 
            AirWaybillType airWaybillType)
        {
            // The parameter named header is the details wrapper; its null Header property is
            // replaced by a new entity here.
            header.Header = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillHeader>();
            string airWaybillStatus;
            // Each supported type maps to a fixed status lookup id. The Description of the lookup
            // found for that id, not the id itself, is stored as AwbStatus. Any other type throws
            // before anything else is set.
            switch (airWaybillType)
            {
                case AirWaybillType.Master:
                    airWaybillStatus = "3cb003bc-7fc9-498a-9794-a57000bfe3e3";
                    break;
                case AirWaybillType.House:
                    airWaybillStatus = "830d9e4e-829c-47c6-bd1a-a57000c08ef8";
                    break;
                case AirWaybillType.MasterHouse:
                    airWaybillStatus = "85c7d3a4-b84b-4711-af5e-7ba5e7423b33";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("airWaybillType");
            }

            header.Header.AwbStatus = m_SequoiaEntityLookupService.GetSingleLookup<IAirWaybillStatusLookup>(
                 "Id = '{0}'", airWaybillStatus).Description;
            // The type is set before the FWB check below, which reads it back from the header.
            header.Header.AirWaybillType = airWaybillType;
            // All child entities are created up front, including all eight other-charge slots but
            // only the first rating detail line, so defaulters can set their fields directly on a
            // new header.
            header.Header.AccountingInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountingInformation>();
            header.Header.Charges = m_DomainEntitiesProvider.CreateSequoiaEntity<ICharges>();
            header.Header.Charges.OtherCharge1 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>();
            header.Header.Charges.OtherCharge2 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>();
            header.Header.Charges.OtherCharge3 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>();
            header.Header.Charges.OtherCharge4 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>();
            header.Header.Charges.OtherCharge5 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>();
            header.Header.Charges.OtherCharge6 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>();
            header.Header.Charges.OtherCharge7 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>();
            header.Header.Charges.OtherCharge8 = m_DomainEntitiesProvider.CreateSequoiaEntity<IOtherCharge>();
            header.Header.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillAddress>();
            header.Header.HandlingInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<IHandlingInformation>();
            header.Header.RatingDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IRatingDetail>();
            header.Header.RatingDetail.RatingDetail1 = m_DomainEntitiesProvider.CreateSequoiaEntity<IRatingDetailLine>();
            header.Header.Routing = m_DomainEntitiesProvider.CreateSequoiaEntity<IRouting>();
            header.Header.Shipper = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillAddress>();
            header.Header.SignatureDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<ISignatureDetail>();
            header.Header.SpecialHandling = m_DomainEntitiesProvider.CreateSequoiaEntity<ISpecialHandling>();

            // Make the FWB data entities.
            if (header.Header.AirWaybillType == AirWaybillType.Master)
            {
                // Only Master headers get these FWB entities; House and MasterHouse headers leave
                // every FwbData property unset.
                header.Header.Consignee.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAddress>();
                header.Header.Shipper.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAddress>();
                header.Header.RatingDetail.FwbDataApplicable = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbDataApplicable>();
                header.Header.HandlingInformation.FwbDataApplicable = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbDataApplicable>();
                header.Header.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
                header.Header.FwbData.AccountingInformationFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAccountingInformation>();
                header.Header.FwbData.AlsoNotifyFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAddress>();
                header.Header.FwbData.OtherServiceInformationFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbFreeText>();
                header.Header.FwbData.SpecialServiceRequestFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbFreeText>();
                header.Header.AccountingInformation.FwbDataApplicable = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbDataApplicable>();
            }
        }

        /// <summary>
        /// Gets Air Way bill associated to Shipments
        /// </summary>
        /// <param name="shipmentIdentifier">The shipment identifier.</param>
        /// <param name="airWaybillType">The air waybill type.</param>
        /// <returns>
        /// Air Way Bill
        /// </returns>
        private AirwayBillDetails GetAirWaybillAssociatedToShipment(
                 IEntityIdentifier shipmentIdentifier,
                 AirWaybillType airWaybillType)
        {
            Logger.Debug(x => x.Message("Invoking Entity Linking service to get the AirWaybill associated with Shipment ID [{0}]", shipmentIdentifier.Id));

            IEntityIdentifier airWaybillIdentifier;
            // Only Master and House links are looked up for shipments. MasterHouse or any other
            // type throws before the shipment is fetched.
            switch (airWaybillType)
            {
                case AirWaybillType.Master:
                    airWaybillIdentifier = this.EntityLinkingService.GetMasterAirWaybillAssociatedToShipment(
                        shipmentIdentifier);
                    break;
                case AirWaybillType.House:
                    airWaybillIdentifier = this.EntityLinkingService.GetHouseAirWaybillAssociatedToShipment(
                        shipmentIdentifier);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("airWaybillType");
            }
            
            // The shipment is fetched by its Id whether or not a link exists, because
            // GetAirWaybill passes it to the defaulters in both cases.
            var header = new AirwayBillDetails { LinkedEntity = this.ShipmentService.GetShipment(shipmentIdentifier.Id) };
            if (airWaybillIdentifier != null)
            {
                Logger.Debug(x => x.Message("An associated AirWaybill was found with ID: [{0}]. Calling DataProvider to GetAirWaybill", airWaybillIdentifier.Id));
                
                // A found link loads the stored waybill. Without one, Header stays null and
                // GetAirWaybill creates a new header.
                header.Header = this.GetAirWaybillById(airWaybillIdentifier.Id);
            }
            else
            {
                Logger.Debug(x => x.Message("No link was found associated to Shipment, with shipmentID: [{0}].", shipmentIdentifier.Id));
            }
            return header;
        }

        /// <summary>
        /// Gets the Air Waybill associated to consolidation.
        /// </summary>
        /// <param name="consolidationIdentifier">The consolidation identifier.</param>
        /// <param name="airWaybillType">The air way bill type.</param>        
        /// <returns>Air Way Bill</returns>
        private AirwayBillDetails GetAirWaybillAssociatedToConsolidation(
            IEntityIdentifier consolidationIdentifier, 
            AirWaybillType airWaybillType)
        {
            Logger.Debug(x => x.Message("About to call EntityLinkingService to GetMasterAirWaybillAssociatedToConsolidation"));
            IEntityIdentifier airWaybillIdentifier;

             // Consolidations support Master and MasterHouse links. House throws
             // ArgumentOutOfRangeException before the consolidation is fetched.
             switch (airWaybillType)
             {
                 case AirWaybillType.Master:
                     airWaybillIdentifier = this.EntityLinkingService.GetMasterAirWaybillAssociatedToConsolidation(consolidationIdentifier);
                     break;
                 case AirWaybillType.MasterHouse:
                     airWaybillIdentifier = this.EntityLinkingService.GetMasterHouseAirWaybillAssociatedToConsolidation(
                         consolidationIdentifier);
                     break;
                 default:
                     throw new ArgumentOutOfRangeException("airWaybillType");
             }
            
            // Unlike the shipment path, the consolidation service receives the whole identifier
            // rather than its Id.
            var header = new AirwayBillDetails {
                                                LinkedEntity =
                                                    ConsolidationService.GetConsolidation(consolidationIdentifier) };
            if (airWaybillIdentifier != null)
            {               
                Logger.Debug(x => x.Message("An associated AirWaybill was found with ID: [{0}]. Calling DataProvider to GetAirWaybill", airWaybillIdentifier.Id));
               
                header.Header = this.GetAirWaybillById(airWaybillIdentifier.Id);                
            }
            else
            {
                Logger.Debug(x => x.Message("No link was found associated to Consolidation, with consolidationID: [{0}]. Invoking AirWaybillProvider to Create a new AirWaybill", consolidationIdentifier.Id));                
            }
            return header;
        }

        /// <summary>
        /// Gets the air way bill with the given id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>
        /// The air way bill header.
        /// </returns>
        private IAirWaybillHeader GetAirWaybillById(Guid id)
        {
            // The stored record is first turned into a DTO using the lookup service, then mapped
            // to a domain header whose entities come from the domain entities provider.
            var airWaybillDtoObject = m_DataProvider.GetAirWaybill(id).ToDto(m_SequoiaEntityLookupService);

            return AirWaybillHeaderDtoMapper.ToDomain(airWaybillDtoObject, m_DomainEntitiesProvider);
        }
    }
}
