/*
 * Fills an air waybill header from the first shipment in the associated entities, and only when
 * that shipment is an air export. DefaultData checks the shipment, then AirWaybillExists decides
 * whether the header is already saved, which is when its Id is not Guid.Empty. A saved header only
 * gets its number fields and statuses refreshed in place. An unsaved one goes through
 * MapNewAirWaybill, which copies numbers, airport, addresses, routing, rating, goods text, other
 * charges and customs information. Whether the header is a master waybill decides the split:
 * master headers get FWB data and issuing carrier text, others get the house number.
 */
namespace CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CrmService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
    using CYRETIX.Sequoia.Server.Client.Shipment;
    using CYRETIX.Sequoia.Server.Client.TransportationService;
    using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Mappers;

    /// <summary>
    /// Implementation of <see cref="IAirWaybillDataDefaulter"/>
    /// </summary>
    public class ShipmentAirWaybillDataDefaulter : IAirWaybillDataDefaulter
    {
        #region Class variables

        /// <summary>
        /// One logger shared by all instances, keyed to the declaring type found by reflection; it
        /// is used only for debug messages when defaulting is skipped.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Source of every remote client below; each private property asks the factory again on
        /// every read rather than caching the client.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        #endregion

        #region Properties

        private ICrmServiceClient CrmServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>(); }
        }

        private IReferenceDataServiceClient ReferenceDataServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>(); }
        }

        private ITransportationServiceClient TransportationServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>(); }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>(); }
        }

        private IJobServiceClient JobServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<IJobServiceClient>(); }
        }

        /// <summary>
        /// Gets the default processing priority of the defaulter
        /// </summary>
        public int Priority
        {
            get { return 20; }
        }

        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #endregion

        #region IAirWaybillDataDefaulter implementation
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentAirWaybillDataDefaulter"/> class.
        /// </summary>
        /// <param name="serviceClientFactory">The <see cref="IServiceClientFactory"/> interface.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> interface.</param>
        /// <param name="lookupService">The <see cref="ISequoiaEntityLookupService"/> interface.</param>
        public ShipmentAirWaybillDataDefaulter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
	    {
            // Dependencies are stored without null checks, so a null argument only surfaces when a
            // method first dereferences it.
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// The default data.
        /// </summary>
        /// <param name="header">
        /// The header. 
        /// </param>
        /// <param name="userId">
        /// The user id.
        /// </param>
        /// <param name="associatedEntities">The associated entities.</param>
        public void DefaultData(IAirWaybillHeader header, Guid userId, IList<ISequoiaEntity> associatedEntities)
        {
            // Only the first IShipment in the list is used and any others are ignored; a shipment
            // lacking category or type is treated the same as no shipment.
            var shipment = associatedEntities.OfType<IShipment>().FirstOrDefault();
            if (shipment == null || shipment.ShipmentCategory == null || shipment.ShipmentType == null) 
            {
                Logger.Debug(x => x.Message("Did not receive a valid shipment object"));
                return;
            }

            // TransportMode must equal the literal exactly (ordinal, case-sensitive) and the type
            // must be an export; otherwise the header is left untouched.
            if (shipment.ShipmentCategory.TransportMode != "category://air" || !shipment.ShipmentType.IsExport)
            {
                Logger.Debug(x => x.Message("This does not appear to be an air export shipment"));
                return;
            }

            // For a saved header AirWaybillExists does its own updating and returns true, so the
            // full mapping below runs only for headers not yet persisted.
            if(AirWaybillExists(header, shipment))
            {
                return;
        }

            MapNewAirWaybill(header, shipment, associatedEntities);
        }
    #endregion

        /// <summary>
        /// Assumes header.Routing, header.RatingDetail and header.Charges are already non-null,
        /// since they are dereferenced without checks; destination ports are written after
        /// MapRoutingDetails has run.
        /// </summary>
        private void MapNewAirWaybill(IAirWaybillHeader header, IShipment shipment, IList<ISequoiaEntity> associatedEntities)
        {
            if (!string.IsNullOrEmpty(shipment.Master))
            {
                // Master must be at least 12 characters or Substring throws; for "123-45678901"
                // the prefix is "123", index 3 is skipped, and the master number is "45678901".
                header.AirWaybillPrefix = shipment.Master.Substring(0, 3);
                header.AirWaybillMaster = shipment.Master.Substring(4, 8);
            }

            if (shipment.Origin != null)
            {
                header.Airport = shipment.Origin.IataPortCode;
            }

            // Non-master headers take the house number from the shipment; master headers instead
            // get the FWB status record fetched by a fixed Id.
            if (header.AirWaybillType != AirWaybillType.Master)
            {
                header.AirWaybillHouse = shipment.House;
    }
            else
            {
                header.FwbStatus =
                    m_LookupService.GetSingleLookup<IFwbStatusLookup>("Id = '{0}'",
                                                                                new Guid("1200ECAC-9C8A-464B-A05C-A56200E531F7"));
            }

            SetAddresses(header, shipment);
            MapRoutingDetails(header, shipment);

            if (shipment.Destination != null)
            {
                // The same IATA code fills both the first destination and the final destination,
                // and a name such as "Paris" is stored as "PARIS".
                header.Routing.FirstDestinationPort = shipment.Destination.IataPortCode;
                header.Routing.DestinationPort = shipment.Destination.IataPortCode;

                if (!string.IsNullOrEmpty(shipment.Destination.Name))
                {
                    header.Routing.DestinationPortName = shipment.Destination.Name.ToUpper();
                }
            }

            MapRatingDetails(header, shipment);

            header.NatureAndQuantityOfGoods = shipment.GoodsDescription;

            // Other charges come from a helper built fresh on each call; it only sees the charges
            // collection and the waybill type.
            var otherChargesImplementer = new AirWaybillOtherChargeDefaulterImpl(TransportationServiceClient,
                                                                                 m_DomainEntitiesProvider);

            otherChargesImplementer.DefaultOtherCharges(header.Charges, header.AirWaybillType);

            SetSupplementaryCustomsInformation(header, shipment, associatedEntities);
        }

        private void SetSupplementaryCustomsInformation(IAirWaybillHeader header, IShipment shipment, IList<ISequoiaEntity> associatedEntities)
        {
            // Only the first enterprise configuration is consulted, and customs information is set
            // only when its default SCI type is CT; otherwise the field keeps its current value.
            var enterpriseAwbConfig = associatedEntities.OfType<IEnterpriseAirWaybillConfiguration>().FirstOrDefault();

            if (enterpriseAwbConfig != null && enterpriseAwbConfig.DefaultSciType == SciDefaultType.CT)
            {
                // The shipment service is asked for the CT status of a one-element list holding
                // this shipment's identifier; a null reply leaves the field unchanged.
                var worstCtStatus =
                    m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>()
                                          .GetCtStatus(
                                              new List<IEntityIdentifier>
                                                  {
                                                      m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.Id)
                                                  });

                if (worstCtStatus == null)
                {
                    Logger.Debug(x => x.Message("Unable to determine most prohibitive CT status for shipment"));

                    return;
                }

                // With a status Code of "X" the field becomes "CT=X".
                header.SupplementaryCustomsInformation = string.Format("CT={0}", worstCtStatus != null ? worstCtStatus.Code : null);
            }
        }

        private void SetAddresses(IAirWaybillHeader header, IShipment shipment)
        {
            // One CRM helper serves both parties, shipper from the consignor account and consignee
            // from the consignee account.
            var awbCrmDataImpl = new AirWaybillCrmDefaultDataImpl(CrmServiceClient, m_DomainEntitiesProvider);

            SetAddresses(header.Shipper, header, shipment.Consignor, awbCrmDataImpl);
            SetAddresses(header.Consignee, header, shipment.Consignee, awbCrmDataImpl);
        }

        /// <summary>
        /// When the header has no address object, a new entity is created with its Parent set to
        /// the header before its text is filled from the CRM account.
        /// </summary>
        private void SetAddresses(IAirWaybillAddress address, IAirWaybillHeader header, IAccount account, AirWaybillCrmDefaultDataImpl crmAddressImpl)
        {
            if (address == null)
            {
                address = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillAddress>();
                address.Parent = header;
            }

            address.FreeText = crmAddressImpl.GetAddress(account);

            // Structured FWB address data is produced only for master waybills; other types get
            // the free text alone.
            if (header.AirWaybillType == AirWaybillType.Master)
            {
                address.FwbData = crmAddressImpl.GetFwbAddress(account);
            }
        }

        private void MapRoutingDetails(IAirWaybillHeader header, IShipment shipment)
        {
            // Departure text and reference number are set whether or not a carrier exists;
            // carrier-dependent fields follow only when AirCarrier is present.
            header.Routing.AirportOfDepartureAndRouting = SetAirportOfDepartureAndRoutingDetails(shipment);
            header.Routing.ReferenceNumber = GetReferenceNumber(shipment);

            if (shipment.AirCarrier != null)
            {
                SetAirCarrierDetails(header, shipment);
            }
        }

        /// <summary>
        /// Uses the job reference only when exactly one job is linked: none or two or more linked
        /// jobs fall back to the shipment reference, and a linked job that cannot be loaded yields
        /// an empty string.
        /// </summary>
        private string GetReferenceNumber(IShipment shipment)
        {
            var entityId = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.Id);
            var linkedJobs = EntityLinkingServiceClient.GetJobsLinkedToShipment(entityId);

            if (!linkedJobs.Any() || linkedJobs.Count > 1)
            {
                return shipment.ShipmentReference;
            }

            var job = JobServiceClient.GetJob(linkedJobs.First().Id,
                                                          m_DomainEntitiesProvider);
            if (job == null)
            {
                return string.Empty;
            }

            return job.JobReference;
        }

        private void SetAirCarrierDetails(IAirWaybillHeader header, IShipment shipment)
        {
            // The requested flight is set before the carrier code is checked, so it is filled even
            // when the code is empty.
            header.Routing.RequestedFlight1 = SetRequestedFlightDetails(shipment);

            if (string.IsNullOrEmpty(shipment.AirCarrier.Code))
            {
                return;
            }

            header.Routing.FirstCarrier = shipment.AirCarrier.Code;

            // Carrier details are looked up by code; a missing result or missing carrier leaves
            // the account number, FWB flag and issuing carrier unchanged.
            var acResult = ReferenceDataServiceClient.GetAirCarrier(new GetAirCarrierRequest
                                                                        {
                                                                            CarrierCode = shipment.AirCarrier.Code
                                                                        });
            if (acResult == null || acResult.AirCarrier == null)
            {
                return;
            }

            var airCarrier = AirCarrierDtoMapper.ToDomain(acResult.AirCarrier, m_DomainEntitiesProvider);

            header.AccountNumber = airCarrier.AccountNumber;

            // Non-master headers stop after the account number; the FWB flag and issuing carrier
            // text apply only to masters.
            if (header.AirWaybillType != AirWaybillType.Master)
            {
                return;
            }

            header.SendFwbMessage = airCarrier.SendFwb;

            // extract issuing carrier details
            var builder = new StringBuilder();
            if (!string.IsNullOrEmpty(airCarrier.Name))
            {
                // The name gets its own line; each address part that follows ends with ", ".
                builder.AppendLine(airCarrier.Name.ToUpper());
            }

            AppendAddressData(builder, airCarrier.Street1);
            AppendAddressData(builder, airCarrier.Street2);
            AppendAddressData(builder, airCarrier.Street3);
            AppendAddressData(builder, airCarrier.City);
            AppendAddressData(builder, airCarrier.State);
            AppendAddressData(builder, airCarrier.PostCode);
            if (airCarrier.Country != null)
            {
                AppendAddressData(builder, airCarrier.Country.IsoCode);
            }

            var ic = builder.ToString();
            // When at least one address part was appended this strips its trailing ", ", so "ACME"
            // plus street "1 Main St" and city "Town" gives "ACME", a line break, then "1 MAIN ST,
            // TOWN".
            header.IssuingCarrier = ic.Length > 0 ? ic.Substring(0, ic.Length - 2) : string.Empty;
        }

        private void AppendAddressData(StringBuilder builder, string addressData)
        {
            // Null, empty and whitespace-only parts are skipped; "  town " is appended as "TOWN,
            // ".
            if (!string.IsNullOrEmpty(addressData) && !string.IsNullOrEmpty(addressData.Trim()))
            {
                builder.AppendFormat("{0}, ", addressData.ToUpper().Trim());
            }
        }

        /// <summary>
        /// Returns false only for an unsaved header (empty Id); every saved header returns true
        /// after any refresh below, so callers use it as "already exists" and skip the new-waybill
        /// mapping.
        /// </summary>
        private bool AirWaybillExists(IAirWaybillHeader header, IShipment shipment)
        {
            if (header.Id == Guid.Empty)
            {
                return false;
            }

            // When numbers or airport differ, they are recopied with the same Substring rules as
            // for a new waybill and both statuses are reset.
            if (AirWaybillHeaderDetailsChanged(header, shipment))
            {
                if (!string.IsNullOrEmpty(shipment.Master))
                {
                    header.AirWaybillPrefix = shipment.Master.Substring(0, 3);
                    header.AirWaybillMaster = shipment.Master.Substring(4, 8);
                }

                if (header.AirWaybillType != AirWaybillType.Master)
                {
                    header.AirWaybillHouse = shipment.House;
                }

                if (shipment.Origin != null)
                {
                    header.Airport = shipment.Origin.IataPortCode;
                }

                // The AWB status is stored as the Description text of a lookup chosen by one of
                // two fixed Ids, depending on whether the header is a master; the lookup result is
                // dereferenced directly.
                header.AwbStatus =
                    m_LookupService.GetSingleLookup<IAirWaybillStatusLookup>("Id = '{0}'",
                                                                                       header.AirWaybillType == AirWaybillType.Master
                                                                                           ? "3cb003bc-7fc9-498a-9794-a57000bfe3e3"
                                                                                           : "830d9e4e-829c-47c6-bd1a-a57000c08ef8")
                                    .Description;
                header.FwbStatus =
                    m_LookupService.GetSingleLookup<IFwbStatusLookup>("Id = '{0}'",
                                                                                new Guid("1200ECAC-9C8A-464B-A05C-A56200E531F7"));
            }
            
            // A shipment whose state is set and differs from this fixed Id returns here, skipping
            // the modification-time check below.
            if (shipment.ShipmentState != null && !shipment.ShipmentState.Id.Equals(Guid.Parse("6BE32D73-52E5-47C8-9F50-9E79011F0E3E")))
            {
                return true;
            }

            // check if shipment was modified after awb was attached
            if (!header.ModifiedOn.HasValue || header.ModifiedOn.Value < shipment.ModifiedOn)
            {
                // Runs when the header has never been modified or was modified before the shipment
                // was, and resets the status text with the same master-dependent lookup.
                header.AwbStatus =
                    m_LookupService.GetSingleLookup<IAirWaybillStatusLookup>("Id = '{0}'",
                                                                                       header.AirWaybillType == AirWaybillType.Master
                                                                                           ? "3cb003bc-7fc9-498a-9794-a57000bfe3e3"
                                                                                           : "830d9e4e-829c-47c6-bd1a-a57000c08ef8")
                                    .Description;
            }

            return true;
        }

        private void MapRatingDetails(IAirWaybillHeader header, IShipment shipment)
        {
            // A null package count fails the lifted comparison, so nothing is copied; 9999 pieces
            // are copied while 10000 leaves both piece fields unchanged.
            if (shipment.Packages != null && shipment.Packages < 10000)
            {
                header.RatingDetail.TotalPieces = shipment.Packages;
                header.RatingDetail.RatingDetail1.Pieces = shipment.Packages.ToString();
            }

            // Below 100000 the gross weight fills the total, the line gross weight and the
            // chargeable weight alike, with unit "K"; at 100000 or more all four are left as they
            // were.
            if (shipment.GrossWeight < new decimal(100000))
            {
                header.RatingDetail.TotalGrossWeight = shipment.GrossWeight;
                header.RatingDetail.RatingDetail1.GrossWeight = shipment.GrossWeight;
                header.RatingDetail.RatingDetail1.ChargableWeight = shipment.GrossWeight;
                header.RatingDetail.RatingDetail1.UnitOfMeasure = "K";
            }
        }

        /// <summary>
        /// Sets DataChanged to true on any difference but never resets it to false. House numbers
        /// are compared only for non-master headers, after trimming, with null and empty treated
        /// alike, so "ABC " equals "ABC". Without a shipment Master the prefix and master are
        /// compared against empty strings, and the airport is compared only when an origin exists.
        /// </summary>
        private bool AirWaybillHeaderDetailsChanged(IAirWaybillHeader header, IShipment shipment)
        {
            var headerHouse = string.IsNullOrEmpty(header.AirWaybillHouse) ? string.Empty : header.AirWaybillHouse.Trim();
            var shipmentHouse = string.IsNullOrEmpty(shipment.House) ? string.Empty : shipment.House.Trim();

            if (header.AirWaybillType != AirWaybillType.Master && headerHouse != shipmentHouse)
            {
                header.DataChanged = true;
                return true;
            }

            var master = string.Empty;
            var house = string.Empty;
            if (!string.IsNullOrEmpty(shipment.Master))
            {
                master = shipment.Master.Substring(0, 3);
                house = shipment.Master.Substring(4, 8);
            }


            if (master != header.AirWaybillPrefix || house != header.AirWaybillMaster || (shipment.Origin != null && shipment.Origin.IataPortCode != header.Airport))
            {
                header.DataChanged = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null unless both ends exist; origin "Springfield" with codes "AAA" and "BBB"
        /// gives "Springfield AAA/BBB DIRECT", and the name keeps its case.
        /// </summary>
        private string SetAirportOfDepartureAndRoutingDetails(IShipment shipment)
        {
            if (shipment.Origin == null || shipment.Destination == null)
            {
                return null;
            }

            var airportOfDeparture = new StringBuilder();

            airportOfDeparture.Append(shipment.Origin.Name);
            airportOfDeparture.Append(" ");
            airportOfDeparture.Append(shipment.Origin.IataPortCode);
            airportOfDeparture.Append("/");
            airportOfDeparture.Append(shipment.Destination.IataPortCode);
            airportOfDeparture.Append(" ");
            airportOfDeparture.Append("DIRECT");

            return airportOfDeparture.ToString();
        }

        /// <summary>
        /// Returns null without a shipment date; carrier "XY", flight " 123 " and a date on the 5th
        /// give "XY123/05", the day always padded to two digits.
        /// </summary>
        private string SetRequestedFlightDetails(IShipment shipment)
        {
            if (!shipment.ShipmentDate.HasValue)
            {
                return null;
            }

            var flightsDay = shipment.ShipmentDate.Value.ToString("dd");
            var requestedFlight = new StringBuilder();

            requestedFlight.Append(shipment.AirCarrier.Code);

            requestedFlight.Append(string.IsNullOrEmpty(shipment.FlightNumber) ? string.Empty : shipment.FlightNumber.Trim());

            requestedFlight.Append("/");
            requestedFlight.Append(flightsDay);
            return requestedFlight.ToString();
        }
        
    }
}
