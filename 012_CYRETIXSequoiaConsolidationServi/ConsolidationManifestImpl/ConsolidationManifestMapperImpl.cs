/*
 * Builds a consolidation manifest report object from a consolidation, filling header fields from
 * the consolidation itself and one line per linked shipment.
 * CreateConsolidationManifestReportDataSource is the entry point: it copies header values, then
 * calls MapConsolidationManifestHeaderParties to fill shipper and consignee details, then
 * CreateAndMapConsolidationManifestShipments to build the shipment lines. Party and shipment data
 * come from an air waybill when the linking service reports one and the transportation service
 * returns it; otherwise they come from the consolidation's accounts or from the shipment record.
 * Three service clients are created lazily and cached on the instance, each carrying the
 * credential passed to the constructor.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.ConsolidationService.ConsolidationManifestImpl
{
    public class ConsolidationManifestMapperImpl
    {
        /// <summary>
        /// One static logger is shared by every instance and is keyed to the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates the manifest entities and the entity identifiers passed to the linking and
        /// transportation services.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Attached to each service client when it is first created, so every remote call made by
        /// this instance uses the same credential.
        /// </summary>
        private readonly ICredential m_Credential;

        /// <summary>
        /// These three fields start null and are filled only through the matching properties below;
        /// read them through the properties, not directly.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private ITransportationServiceClient m_TransportationServiceClient;
        private IShipmentServiceClient m_ShipmentServiceClient;

        /// <summary>
        /// On first access it gets the client from the factory and sets its credential, then
        /// returns that same cached client for the rest of this instance's lifetime.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                if (m_EntityLinkingServiceClient == null)
                {
                    m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                    m_EntityLinkingServiceClient.Credential = m_Credential;
                }

                return m_EntityLinkingServiceClient;
            }
        }

        /// <summary>
        /// Lazily created and cached in the same way as EntityLinkingServiceClient; it fetches the
        /// master, master house and house air waybills.
        /// </summary>
        private ITransportationServiceClient TransportationServiceClient
        {
            get
            {
                if (m_TransportationServiceClient == null)
                {
                    m_TransportationServiceClient = m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>();
                    m_TransportationServiceClient.Credential = m_Credential;
                }

                return m_TransportationServiceClient;
            }
        }

        /// <summary>
        /// Lazily created and cached the same way; it is used only when a shipment line falls back
        /// to the shipment record.
        /// </summary>
        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                if (m_ShipmentServiceClient == null)
                {
                    m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
                    m_ShipmentServiceClient.Credential = m_Credential;
                }

                return m_ShipmentServiceClient;
            }
        }

        /// <summary>
        /// Only stores the dependencies; no service client is created until a mapping method needs
        /// one.
        /// </summary>
        public ConsolidationManifestMapperImpl(IDomainEntitiesProvider domainEntitiesProvider, 
            IServiceClientFactory serviceClientFactory, ICredential credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_Credential = credential;
        }

        /// <summary>
        /// Header fields are set first, then the parties, then the shipment lines. An unknown
        /// consolidation category makes the party step throw, so no shipment calls are made in that
        /// case.
        /// </summary>
        public IConsolidationManifest CreateConsolidationManifestReportDataSource(IConsolidation consolidation, string userName)
        {
            var consolidationManifest = m_DomainEntitiesProvider.CreateSequoiaEntity<IConsolidationManifest>();

            consolidationManifest.AirWaybillMaster = consolidation.MasterDocument;
            
            // A missing location gives an empty string rather than null, so the report always
            // receives a string for both airports.
            consolidationManifest.AirportOfDestination = (consolidation.DestinationUnLocation != null) ? consolidation.DestinationUnLocation.IataPortCode : string.Empty;
            consolidationManifest.AirportOfOrigin = (consolidation.OriginUnLocation != null) ? consolidation.OriginUnLocation.IataPortCode : string.Empty;

            consolidationManifest.FlightDate = consolidation.DepartureDate;

            // Concatenates the carrier code and transport identity with no separator; for example,
            // code "XY" and identity "123" give "XY123". With no carrier, the identity is dropped
            // and the field is empty.
            consolidationManifest.FlightNumber = (consolidation.AirCarrier != null) ? string.Format("{0}{1}", consolidation.AirCarrier.Code, consolidation.TransportIdentity) : string.Empty;

            if (consolidation.ConsolidationState != null)
            {
                // Only these two fixed state ids mark the manifest as finalised. IsFinalised is
                // never set to false here, so any other state leaves the value the entity factory
                // created.
                if (consolidation.ConsolidationState.Id == new Guid("EAC03B2E-7C0C-4E88-8AD0-9E4B00E274B7") ||
                    consolidation.ConsolidationState.Id == new Guid("06B1694F-6C97-46A6-BE0F-9E4B00E27B61"))
                {
                    consolidationManifest.IsFinalised = true;
                }
            }

            consolidationManifest.PrintedBy = userName;

            // The "0.0" format rounds to one decimal using the current culture, so 12.34 becomes
            // "12.3". The shipment lines format their values with the invariant culture instead.
            consolidationManifest.TotalGrossWeight = consolidation.TotalShipmentGrossWeight.HasValue
                ? consolidation.TotalShipmentGrossWeight.Value.ToString("0.0")
                : string.Empty;
            // The "0" format prints a whole number, for example 7 becomes "7"; a missing total
            // gives an empty string.
            consolidationManifest.TotalNumberOfPieces = consolidation.TotalShipmentPackages.HasValue
                ? consolidation.TotalShipmentPackages.Value.ToString("0")
                : string.Empty;

            // This call may return early without mapping any parties, or it may throw for an
            // unknown category.
            MapConsolidationManifestHeaderParties(consolidationManifest, consolidation);

            consolidationManifest.Shipments = CreateAndMapConsolidationManifestShipments(consolidation.Id);

            return consolidationManifest;
        }

        /// <summary>
        /// Produces exactly one manifest line for each shipment identifier the linking service
        /// returns, in the order it returns them.
        /// </summary>
        private IList<IConsolidationManifestShipment> CreateAndMapConsolidationManifestShipments(Guid consolidationId)
        {
            IList<IConsolidationManifestShipment> consolidationManifestShipments = new List<IConsolidationManifestShipment>();

            // Iterate through all shipments which are associated to the consolidation
            foreach (var entityIdentifier in EntityLinkingServiceClient.GetShipmentsAssociatedToConsolidation(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidationId)))
            {
                var consolidationManifestShipment = m_DomainEntitiesProvider.CreateSequoiaEntity<IConsolidationManifestShipment>();
                // Determine whether Shipment/WaybillHouse passes Regulated Air Cargo Agent (RACA) Process.
                // - RACA passed: AirWaybill associated to Shipment/WaybillHouse
                // - RACA not passed: no AirWaybill associated to Shipment/WaybillHouse
                if (EntityLinkingServiceClient.GetHouseAirWaybillAssociatedToShipment(entityIdentifier) != null)
                {
                    // The linking check above only shows that an association exists; the header is
                    // fetched separately and may still be null.
                    var airWaybillHeader = TransportationServiceClient.GetHouseAirWaybill(entityIdentifier);
                    if (airWaybillHeader != null)
                    {
                        // After adding the line, continue skips the shipment-record fallback
                        // below, so a shipment is never added twice.
                        MapConsolidationManifestShipmentFromAirWaybill(consolidationManifestShipment, airWaybillHeader);
                        consolidationManifestShipments.Add(consolidationManifestShipment);

                        continue;
                    }
                }

                // Reached when no house air waybill is linked, or when one is linked but the fetch
                // returned null. The shipment is loaded by the Id of the same entity identifier.
                MapConsolidationManifestShipmentFromShipment(consolidationManifestShipment, ShipmentServiceClient.GetShipment(entityIdentifier.Id));
                consolidationManifestShipments.Add(consolidationManifestShipment);
            }

            return consolidationManifestShipments;
        }

        /// <summary>
        /// Fills the structured shipper and consignee fields, the description, destination, house
        /// number, pieces and weight. The free-text air waybill address fields are left unset.
        /// </summary>
        private void MapConsolidationManifestShipmentFromShipment(IConsolidationManifestShipment consolidationManifestShipment, IShipment shipment)
        {
            if (shipment.Consignor != null)
            {
                // Prefers the first address flagged IsAirWaybill and falls back to the first
                // IsPrimaryAddress; if neither exists, the address is null.
                var consignorAddress = shipment.Consignor.Addresses.FirstOrDefault(x => x.IsAirWaybill) ?? shipment.Consignor.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);

                // The name is set even when no suitable address is found. In that case every
                // address and contact field keeps its default value.
                consolidationManifestShipment.ShipperName = shipment.Consignor.Name;

                if (consignorAddress != null)
                {
                    consolidationManifestShipment.ShipperStreet1 = consignorAddress.Street1;
                    consolidationManifestShipment.ShipperStreet2 = consignorAddress.Street2;
                    consolidationManifestShipment.ShipperStreet3 = consignorAddress.Street3;
                    consolidationManifestShipment.ShipperCity = consignorAddress.City;
                    consolidationManifestShipment.ShipperState = consignorAddress.State;
                    consolidationManifestShipment.ShipperPostCode = consignorAddress.PostCode;
                    consolidationManifestShipment.ShipperCountryCode = consignorAddress.CountryCode;
                    consolidationManifestShipment.ShipperTraderIdentifier = consignorAddress.TraderIdentifier;
                    consolidationManifestShipment.ShipperContactDetail = GetContactDetailFromAccountAddress(consignorAddress);
                }
            }

            if (shipment.Consignee != null)
            {
                // Uses the same address choice as for the consignor: the first air waybill
                // address, otherwise the first primary address.
                var consigneeAddress = shipment.Consignee.Addresses.FirstOrDefault(x => x.IsAirWaybill) ?? shipment.Consignee.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);

                consolidationManifestShipment.ConsigneeName = shipment.Consignee.Name;

                if (consigneeAddress != null)
                {
                    consolidationManifestShipment.ConsigneeStreet1 = consigneeAddress.Street1;
                    consolidationManifestShipment.ConsigneeStreet2 = consigneeAddress.Street2;
                    consolidationManifestShipment.ConsigneeStreet3 = consigneeAddress.Street3;
                    consolidationManifestShipment.ConsigneeCity = consigneeAddress.City;
                    consolidationManifestShipment.ConsigneeState = consigneeAddress.State;
                    consolidationManifestShipment.ConsigneePostCode = consigneeAddress.PostCode;
                    consolidationManifestShipment.ConsigneeCountryCode = consigneeAddress.CountryCode;
                    consolidationManifestShipment.ConsigneeTraderIdentifier = consigneeAddress.TraderIdentifier;
                    consolidationManifestShipment.ConsigneeContactDetail = GetContactDetailFromAccountAddress(consigneeAddress);
                }
            }

            consolidationManifestShipment.Description = shipment.GoodsDescription;

            // Takes the IATA port code of the shipment destination, or an empty string when there
            // is none.
            consolidationManifestShipment.Destination = (shipment.Destination != null) ? shipment.Destination.IataPortCode : string.Empty;

            consolidationManifestShipment.HouseAirWaybillNumber = shipment.House;

            consolidationManifestShipment.Pieces = (shipment.Packages.HasValue) ? shipment.Packages.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;  //string.Empty if Shipment.Packages is in Nullable Datatype (e.g. '=null') 
            // GrossWeight is formatted with the invariant culture, so the decimal separator is
            // always a dot, for example "12.5".
            consolidationManifestShipment.Weight = shipment.GrossWeight.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Maps only the free-text party addresses from the air waybill, not the structured shipper
        /// and consignee fields that MapConsolidationManifestShipmentFromShipment fills.
        /// </summary>
        private void MapConsolidationManifestShipmentFromAirWaybill(IConsolidationManifestShipment consolidationManifestShipment, IAirWaybillHeader airWaybillHeader)
        {
            consolidationManifestShipment.AirWaybillConsigneeAddress = airWaybillHeader.Consignee.FreeText;
            consolidationManifestShipment.AirWaybillShipperAddress = airWaybillHeader.Shipper.FreeText;
            consolidationManifestShipment.Description = airWaybillHeader.NatureAndQuantityOfGoods;
            // Takes the destination port from the waybill routing, or an empty string when routing
            // is missing.
            consolidationManifestShipment.Destination = (airWaybillHeader.Routing != null) ? airWaybillHeader.Routing.DestinationPort : string.Empty;
            consolidationManifestShipment.HouseAirWaybillNumber = airWaybillHeader.AirWaybillHouse;

            // Without rating detail, Pieces and Weight are not assigned at all and keep the
            // entity's defaults. With rating detail, a missing value becomes an empty string.
            if (airWaybillHeader.RatingDetail != null)
            {
                consolidationManifestShipment.Pieces = (airWaybillHeader.RatingDetail.TotalPieces.HasValue)
                    ? airWaybillHeader.RatingDetail.TotalPieces.Value.ToString(CultureInfo.InvariantCulture)
                    : string.Empty;
                consolidationManifestShipment.Weight = (airWaybillHeader.RatingDetail.TotalGrossWeight.HasValue)
                    ? airWaybillHeader.RatingDetail.TotalGrossWeight.Value.ToString(CultureInfo.InvariantCulture)
                    : string.Empty;
            }
        }

        /// <summary>
        /// Picks the air waybill lookup by the consolidation category id. With no category it logs
        /// a message and returns, leaving every party field of the header unmapped.
        /// </summary>
        private void MapConsolidationManifestHeaderParties(IConsolidationManifest consolidationManifest, IConsolidation consolidation)
        {
            if (consolidation.ConsolidationCategory == null)
            {
                Logger.Debug(x => x.Message("Unable to determine Consolidation Category, therefore cannot determine which AirWaybillType is associated"));
                return;
            }

            // The same identifier is used both for the link check and for fetching the waybill.
            var input = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidation.Id);

            IAirWaybillHeader airWaybillHeader = null;

            // The first fixed category id uses the master air waybill, the second uses the master
            // house air waybill, and any other id throws. In both known cases the header is
            // fetched only after the linking service confirms an association.
            if (consolidation.ConsolidationCategory.Id == new Guid("4E8161C7-B2A6-4819-A8DB-9E4B00E13CDD"))
            {
                if (EntityLinkingServiceClient.GetMasterAirWaybillAssociatedToConsolidation(input) != null)
                {
                    airWaybillHeader = TransportationServiceClient.GetMasterAirWaybill(input);
                }
            }
            else if (consolidation.ConsolidationCategory.Id == new Guid("ECE39476-4D89-4A98-A838-9E4B00E15030"))
            {
                if (EntityLinkingServiceClient.GetMasterHouseAirWaybillAssociatedToConsolidation(input) != null)
                {
                    airWaybillHeader = TransportationServiceClient.GetMasterHouseAirWaybill(input);
                }
            }
            else
            {
                // The exception message includes the consolidation id and the category
                // description; it propagates out of CreateConsolidationManifestReportDataSource.
                throw new ArgumentException(string.Format("Unable to retrieve an AirWaybill for ConsolidationID: [{0}] with Consolidation Category: [{1}]", consolidation.Id, consolidation.ConsolidationCategory.Description));
            }

            // A null header here means either that no waybill is linked or that the fetch returned
            // null; both fall back to the consolidation's accounts.
            if (airWaybillHeader != null)
            {
                MapPartiesFromAirWaybill(consolidationManifest, airWaybillHeader);
            }
            else
            {
                Logger.Debug(x=>x.Message("Unable to find AirWaybill associated to Consolidation with ID: [{0}]. Mapping Consolidation Address details from Consolidation", consolidation.Id));
                //If airWaybillHeader is null, this implies no Airwaybill mapped to the consolidation
                //therefore we need to map the shipperAddress and consigneeAddress from the consolidation
                MapPartiesFromConsolidation(consolidationManifest, consolidation);
            }
        }

        /// <summary>
        /// Copies only the consignee and shipper free text; the structured party fields stay unset
        /// on this path.
        /// </summary>
        private void MapPartiesFromAirWaybill(IConsolidationManifest consolidationManifest, IAirWaybillHeader airWaybillHeader)
        {
            consolidationManifest.AirWaybillConsigneeAddress = airWaybillHeader.Consignee.FreeText;
            consolidationManifest.AirWaybillShipperAddress = airWaybillHeader.Shipper.FreeText;
        }

        /// <summary>
        /// Works the same way as the party mapping for a single shipment, but writes to the
        /// manifest header from the consolidation's consignor and consignee accounts.
        /// </summary>
        private void MapPartiesFromConsolidation(IConsolidationManifest consolidationManifest, IConsolidation consolidation)
        {
            //Map the Shipper parts
            if (consolidation.ConsignorAccount != null)
            {
                // Chooses the first address flagged IsAirWaybill, otherwise the first primary
                // address; a null result still lets the account name be mapped.
                var consignorAddress = consolidation.ConsignorAccount.Addresses.FirstOrDefault(x => x.IsAirWaybill) ?? 
                    consolidation.ConsignorAccount.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
                consolidationManifest.ShipperName = consolidation.ConsignorAccount.Name;

                if (consignorAddress != null)
                {
                    consolidationManifest.ShipperStreet1 = consignorAddress.Street1;
                    consolidationManifest.ShipperStreet2 = consignorAddress.Street2;
                    consolidationManifest.ShipperStreet3 = consignorAddress.Street3;
                    consolidationManifest.ShipperCity = consignorAddress.City;
                    consolidationManifest.ShipperState = consignorAddress.State;
                    consolidationManifest.ShipperPostCode = consignorAddress.PostCode;
                    consolidationManifest.ShipperCountryCode = consignorAddress.CountryCode;
                    consolidationManifest.ShipperTraderIdentifier = consignorAddress.TraderIdentifier;
                    consolidationManifest.ShipperContactDetail = GetContactDetailFromAccountAddress(consignorAddress);
                }
            }

            //Map the Consignee parts
            if (consolidation.ConsigneeAccount != null)
            {
                // The same address preference is applied to the consignee account.
                var consigneeAddress = consolidation.ConsigneeAccount.Addresses.FirstOrDefault(x => x.IsAirWaybill) ??
                    consolidation.ConsigneeAccount.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
                consolidationManifest.ConsigneeName = consolidation.ConsigneeAccount.Name;

                if (consigneeAddress != null)
                {
                    consolidationManifest.ConsigneeStreet1 = consigneeAddress.Street1;
                    consolidationManifest.ConsigneeStreet2 = consigneeAddress.Street2;
                    consolidationManifest.ConsigneeStreet3 = consigneeAddress.Street3;
                    consolidationManifest.ConsigneeCity = consigneeAddress.City;
                    consolidationManifest.ConsigneeState = consigneeAddress.State;
                    consolidationManifest.ConsigneePostCode = consigneeAddress.PostCode;
                    consolidationManifest.ConsigneeCountryCode = consigneeAddress.CountryCode;
                    consolidationManifest.ConsigneeTraderIdentifier = consigneeAddress.TraderIdentifier;
                    consolidationManifest.ConsigneeContactDetail = GetContactDetailFromAccountAddress(consigneeAddress);
                }
            }
        }

        /// <summary>
        /// Returns a single labelled contact value, choosing telephone first, then email, then fax.
        /// For example, an empty telephone and a non-empty email give "EML: " followed by the
        /// email, and any fax is ignored.
        /// </summary>
        private string GetContactDetailFromAccountAddress(IAccountAddress accountAddress)
        {
            // IsNullOrEmpty treats null and "" the same way, so an empty telephone moves on to the
            // email check.
            if (!string.IsNullOrEmpty(accountAddress.Telephone))
            {
                return string.Format("TEL: {0}", accountAddress.Telephone);
            }
            else if (!string.IsNullOrEmpty(accountAddress.Email))
            {
                return string.Format("EML: {0}", accountAddress.Email);
            }
            else if (!string.IsNullOrEmpty(accountAddress.Fax))
            {
                return string.Format("FAX: {0}", accountAddress.Fax);
            }

            // When none of the three values is present, the result is an empty string rather than
            // null.
            return string.Empty;
        }
    }
}
