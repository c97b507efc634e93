/*
 * Fills air waybill header values from a consolidation found among the associated entities. The
 * values include document numbers, shipper and consignee addresses, routing and carrier data,
 * rating totals, other charges and customs information. A new header (empty Id) gets the full set
 * of defaults. A saved header is only re-synchronised: its key numbers and status are reset when
 * the consolidation's document numbers or origin airport differ. Otherwise only its status may be
 * refreshed, depending on the consolidation's state and modification time. Service clients are
 * obtained from the factory each time a client property is read, and CRM address building and
 * other-charge defaulting are delegated to helper classes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Mappers;

namespace CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter
{
    /// <summary>
    /// Implementation of IAirWaybillDataDefaulter which will
    /// set the default values from a consolidation object
    /// </summary>
    public class ConsolidationAirWaybillDataDefaulter : IAirWaybillDataDefaulter
    {
        /// <summary>
        /// One logger is shared by all instances and is named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private readonly ISequoiaEntityLookupService m_LookupService;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private ICrmServiceClient CrmServiceClient
        {
            // The factory is asked for a client on every read of this property, and the same holds
            // for the two properties below.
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

        /// <summary>
        /// Gets the priority.
        /// </summary>
        /// <value>The priority.</value>
        public int Priority { get { return 30; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsolidationAirWaybillDataDefaulter" /> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="lookupService">The lookup service.</param>
        public ConsolidationAirWaybillDataDefaulter(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Defaults the data.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="associatedEntities">The associated entities.</param>
        public void DefaultData(IAirWaybillHeader header, Guid userId, IList<ISequoiaEntity> associatedEntities)
        {
            // An empty list ends processing quietly. Without a consolidation there is nothing to
            // copy.
            if (!associatedEntities.Any())
            {
                return;
            }

            var consolidation = associatedEntities.OfType<IConsolidation>().FirstOrDefault();

            // The consolidation must also carry a category and a type. Otherwise the header is
            // left untouched and only a debug message is logged.
            if (consolidation == null || consolidation.ConsolidationCategory == null || consolidation.ConsolidationType == null)
            {
                Logger.Debug(x => x.Message("Did not return a valid consolidation object"));
                return;
            }

            SetDefaultProperties(header, consolidation, associatedEntities);
        }

        /// <summary>
        /// Sets the default properties.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="consolidation">The consolidation.</param>
        /// <param name="associatedEntities">The associated entities.</param>
        private void SetDefaultProperties(IAirWaybillHeader header, IConsolidation consolidation, IList<ISequoiaEntity> associatedEntities)
        {
            // A saved header is never fully re-defaulted. Addresses, routing, rating and charges
            // keep their stored values in every branch below.
            if (header.Id != Guid.Empty)
            {
                // IsHeaderDetailsChanged also sets header.DataChanged when it returns true.
                if (IsHeaderDetailsChanged(header, consolidation))
                {
                    SetHeaderDetails(header, consolidation);
                    // The status lookup Id depends on whether the header is Xfwb or another type.
                    // Only the lookup's Description is stored.
                    header.AwbStatus = m_LookupService.GetSingleLookup<IAirWaybillStatusLookup>("Id = '{0}'", header.AirWaybillType == AirWaybillType.Xfwb ? "85c7d3a4-b84b-4711-af5e-7ba5e7423b33" : "3cb003bc-7fc9-498a-9794-a57000bfe3e3").Description;

                    if (header.AirWaybillType == AirWaybillType.Fwb)
                    {
                        header.FwbStatus = m_LookupService.GetSingleLookup<IFwbStatusLookup>("Id = '{0}'", new Guid("1200ECAC-9C8A-464B-A05C-A56200E531F7"));
                    }

                    return;
                }

                // When the consolidation has a state other than this fixed one, the status is kept
                // as is. A null state continues to the timestamp check.
                if (consolidation.ConsolidationState != null && !consolidation.ConsolidationState.Id.Equals(new Guid("8A22BDAC-846C-4FA8-8171-9E4B00E2663D")))
                {
                    return;
                }

                // The status is reset when the header has never been modified, or when it was
                // modified before the consolidation was. When the consolidation has no ModifiedOn,
                // only the first condition applies.
                if (header.ModifiedOn == null || (consolidation.ModifiedOn != null && header.ModifiedOn.Value < consolidation.ModifiedOn.Value))
                {
                    header.AwbStatus = m_LookupService.GetSingleLookup<IAirWaybillStatusLookup>("Id = '{0}'", header.AirWaybillType == AirWaybillType.Xfwb ? "85c7d3a4-b84b-4711-af5e-7ba5e7423b33" : "3cb003bc-7fc9-498a-9794-a57000bfe3e3").Description;
                }

                return;
            }

            SetHeaderDetails(header, consolidation);
            SetAddresses(header, consolidation);
            SetRoutingData(header, consolidation);
            SetRatingDetailsData(header, consolidation);
            SetOtherCharges(header);
            // SetSci reads the enterprise configuration from associatedEntities, so it has an
            // effect only when that configuration is in the list.
            SetSci(header, associatedEntities, consolidation);

            header.NatureAndQuantityOfGoods = "CONSOLIDATION AS PER ATTACHED MANIFEST";
        }

        /// <summary>
        /// Sets the SCI on the header based on the enterprise's configuration
        /// </summary>
        /// <param name="header">The header object</param>
        /// <param name="associatedEntities">The objects associated with the air waybill - a configuration and consolidation object(in that order) are
        /// expected in the list</param>
        /// <param name="consolidation">The consolidation.</param>
        private void SetSci(IAirWaybillHeader header, IList<ISequoiaEntity> associatedEntities, IConsolidation consolidation)
        {
            var config = associatedEntities.OfType<IEnterpriseAirWaybillConfiguration>().FirstOrDefault();

            // SCI is set only when the enterprise configuration asks for the CT default type. In
            // any other case the header's value is left unchanged.
            if (config != null && config.DefaultSciType == SciDefaultType.CT)
            {
                var consolidationService = m_ServiceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.ConsolidationService.IConsolidationServiceClient>();
                if (consolidation != null)
                {
                    var ct = consolidationService.GetCtStatus(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidation.Id));
                    if (ct == null)
                    {
                        Logger.Debug(x => x.Message("Unable to determine Most prohibitive CT status."));
                        return;
                    }

                    // Stores the code of the returned status as "CT=" followed by the code.
                    header.SupplementaryCustomsInformation = string.Format("CT={0}", ct.Code);
                }
            }
        }

        /// <summary>
        /// Sets the other charges.
        /// </summary>
        /// <param name="header">The header.</param>
        private void SetOtherCharges(IAirWaybillHeader header)
        {
            var otherCharges = new AirWaybillOtherChargeDefaulterImpl(TransportationServiceClient, m_DomainEntitiesProvider);
            // Defaulting is delegated with the header's charges and type; the helper decides what
            // charges to add.
            otherCharges.DefaultOtherCharges(header.Charges, header.AirWaybillType);
        }

        /// <summary>
        /// Determines whether [is header details changed] [the specified header].
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="consolidation">The consolidation.</param>
        /// <returns></returns>
        private bool IsHeaderDetailsChanged(IAirWaybillHeader header, IConsolidation consolidation)
        {
            // Null and empty house numbers both become "" and surrounding spaces are ignored, so "
            // H1 " matches "H1".
            var houseNumber = string.IsNullOrEmpty(header.AirWaybillHouse) ? string.Empty : header.AirWaybillHouse.Trim();
            var consolidationHouseNumber = string.IsNullOrEmpty(consolidation.HouseDocument) ? string.Empty : consolidation.HouseDocument.Trim();

            // House numbers are not compared for FWB headers, since SetHeaderDetails never writes
            // them for that type.
            if (header.AirWaybillType != AirWaybillType.Fwb && houseNumber != consolidationHouseNumber)
            {
                header.DataChanged = true;
                return true;
            }

            var airport = consolidation.OriginUnLocation == null ? string.Empty : consolidation.OriginUnLocation.IataPortCode;
            var prefix = string.Empty;
            var masterNumber = string.Empty;

            if (!string.IsNullOrEmpty(consolidation.MasterDocument))
            {
                // The master document is read as prefix-number, and any parts after the second are
                // ignored. For example, "125-12345678" gives prefix "125" and number "12345678". A
                // value without a hyphen leaves both empty, which then gets compared to the
                // header's values.
                var masterDocument = consolidation.MasterDocument.Split(new[] { '-' });
                if (masterDocument.Length >= 2)
                {
                    prefix = masterDocument[0];                    
                    masterNumber = masterDocument[1];
                }
            }

            // These comparisons are exact and case-sensitive, and the header's prefix, master
            // number and airport are compared as stored.
            if (prefix != header.AirWaybillPrefix || masterNumber != header.AirWaybillMaster || airport != header.Airport)
            {
                header.DataChanged = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the header details.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="consolidation">The consolidation.</param>
        private void SetHeaderDetails(IAirWaybillHeader header, IConsolidation consolidation)
        {
            if (!string.IsNullOrEmpty(consolidation.MasterDocument))
            {
                var masterDocument = consolidation.MasterDocument.Split(new[] { '-' });

                if (masterDocument.Length >= 2)
                {
                    // Splits the master document the same way as IsHeaderDetailsChanged and
                    // upper-cases each non-empty part. With fewer than two parts, the header's
                    // existing prefix and master number are left as they were.
                    header.AirWaybillPrefix = string.IsNullOrEmpty(masterDocument[0]) ? masterDocument[0] : masterDocument[0].ToUpper();
                    header.AirWaybillMaster = string.IsNullOrEmpty(masterDocument[1]) ? masterDocument[1] : masterDocument[1].ToUpper();
                }
            }

            if (header.AirWaybillType != AirWaybillType.Fwb)
            {
                header.AirWaybillHouse = string.IsNullOrEmpty(consolidation.HouseDocument) ? consolidation.HouseDocument : consolidation.HouseDocument.ToUpper();
            }
            else
            {
                // FWB headers get a fixed FWB status instead of a house number.
                header.FwbStatus = m_LookupService.GetSingleLookup<IFwbStatusLookup>("Id = '{0}'", new Guid("1200ECAC-9C8A-464B-A05C-A56200E531F7"));
            }

            if (consolidation.OriginUnLocation != null)
            {
                // The airport is updated only when the consolidation has an origin location. The
                // code is copied even if it is empty.
                header.Airport = consolidation.OriginUnLocation.IataPortCode;
            }
        }

        /// <summary>
        /// Sets the addresses.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="consolidation">The consolidation.</param>
        private void SetAddresses(IAirWaybillHeader header, IConsolidation consolidation)
        {
            // One CRM helper serves both the consignor-to-shipper and consignee-to-consignee
            // mappings.
            var ratingDetailImpl = new AirWaybillCrmDefaultDataImpl(CrmServiceClient, m_DomainEntitiesProvider);
            SetAddresses(header.Shipper, header, consolidation.ConsignorAccount, ratingDetailImpl);
            SetAddresses(header.Consignee, header, consolidation.ConsigneeAccount, ratingDetailImpl);
        }

        /// <summary>
        /// Sets the address.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="header">The header.</param>
        /// <param name="account">The account.</param>
        /// <param name="crmAddressImpl">The CRM address implementation.</param>
        private void SetAddresses(IAirWaybillAddress address, IAirWaybillHeader header, IAccount account, AirWaybillCrmDefaultDataImpl crmAddressImpl)
        {
            if (address == null)
            {
                address = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillAddress>();
                address.Parent = header;
            }

            // The free-text address always comes from the CRM account. The structured FWB address
            // is added only for FWB headers.
            address.FreeText = crmAddressImpl.GetAddress(account);

            if (header.AirWaybillType == AirWaybillType.Fwb)
            {
                address.FwbData = crmAddressImpl.GetFwbAddress(account);
            }
        }

        /// <summary>
        /// Sets the routing data.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="consolidation">The consolidation.</param>
        private void SetRoutingData(IAirWaybillHeader header, IConsolidation consolidation)
        {
            // Without a routing object, none of the routing or carrier data (including
            // FirstCarrier, AccountNumber and IssuingCarrier) is set.
            if (header.Routing == null)
            {
                return;
            }

            if (consolidation.OriginUnLocation != null && !string.IsNullOrEmpty(consolidation.OriginUnLocation.IataPortCode) && consolidation.DestinationUnLocation != null && !string.IsNullOrEmpty(consolidation.DestinationUnLocation.IataPortCode))
            {
                // Needs both origin and destination codes. For example, origin name "Origin", code
                // "AAA" and destination "BBB" give "Origin AAA/BBB DIRECT".
                header.Routing.AirportOfDepartureAndRouting = string.Format("{0} {1}/{2} DIRECT", consolidation.OriginUnLocation.Name, consolidation.OriginUnLocation.IataPortCode, consolidation.DestinationUnLocation.IataPortCode); 
            }

            if (consolidation.DestinationUnLocation != null && !string.IsNullOrEmpty(consolidation.DestinationUnLocation.IataPortCode))
            {
                header.Routing.FirstDestinationPort = consolidation.DestinationUnLocation.IataPortCode;
                header.Routing.DestinationPort = consolidation.DestinationUnLocation.IataPortCode;
                
                if (!string.IsNullOrEmpty(consolidation.DestinationUnLocation.Name))
                {
                    header.Routing.DestinationPortName = consolidation.DestinationUnLocation.Name.ToUpper();
                }
            }

            // Carrier details, including the reference-data lookup, are only attempted when the
            // consolidation names a carrier code.
            if (consolidation.AirCarrier != null && !string.IsNullOrEmpty(consolidation.AirCarrier.Code))
            {
                SetAirCarrierDetails(header, consolidation);
            }

            // The reference number is copied even when it is null.
            header.Routing.ReferenceNumber = consolidation.ConsolidationReference;
        }

        private void SetAirCarrierDetails(IAirWaybillHeader header, IConsolidation consolidation)
        {
            if (!string.IsNullOrEmpty(consolidation.TransportIdentity))
            {
                if (consolidation.DepartureDate.HasValue)
                {
                    // The requested flight is carrier code plus transport identity, then a slash
                    // and the two-digit departure day. For example, carrier "XX", identity "123"
                    // and the 5th of the month give "XX123/05". Without a transport identity or
                    // departure date, the existing value is kept.
                    header.Routing.RequestedFlight1 = string.Format(CultureInfo.InvariantCulture, "{0}{1}/{2}", consolidation.AirCarrier.Code, consolidation.TransportIdentity, consolidation.DepartureDate.Value.Day < 10 ? consolidation.DepartureDate.Value.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') : consolidation.DepartureDate.Value.Day.ToString(CultureInfo.InvariantCulture));
                }
            }

            if (string.IsNullOrEmpty(consolidation.AirCarrier.Code))
            {
                return;
            }

            header.Routing.FirstCarrier = consolidation.AirCarrier.Code;

            // Only the carrier code is sent to reference data. A null response or carrier stops
            // after FirstCarrier is set, leaving AccountNumber and IssuingCarrier unchanged.
            GetAirCarrierResponse response = ReferenceDataServiceClient.GetAirCarrier(new GetAirCarrierRequest { CarrierCode = consolidation.AirCarrier.Code });
            if (response == null || response.AirCarrier == null)
            {
                return;                
            }

            IAirCarrier airCarrier = AirCarrierDtoMapper.ToDomain(response.AirCarrier, m_DomainEntitiesProvider);
            // The account number is read from the response object itself, not from the mapped
            // domain carrier.
            header.AccountNumber = response.AirCarrier.AccountNumber;

            if (header.AirWaybillType != AirWaybillType.Fwb)
            {
                return;
            }

            // The send-FWB flag and the issuing carrier text are set only for FWB headers.
            header.SendFwbMessage = airCarrier.SendFwb;
            var sb = new StringBuilder();

            if (!string.IsNullOrEmpty(airCarrier.Name))
            {
                sb.AppendLine(airCarrier.Name.ToUpper());
            }

            AppendAddressData(sb, airCarrier.Street1);
            AppendAddressData(sb, airCarrier.Street2);
            AppendAddressData(sb, airCarrier.Street3);
            AppendAddressData(sb, airCarrier.City);
            AppendAddressData(sb, airCarrier.State);
            AppendAddressData(sb, airCarrier.PostCode);

            if (airCarrier.Country != null)
            {
                AppendAddressData(sb, airCarrier.Country.IsoCode);
            }

            string result = sb.ToString();
            // AppendAddressData ends each part with ", ", so dropping the last two characters
            // removes the trailing separator. For example, name "Air", Street1 "1 Road" and City
            // "Town" give "AIR", a line break, then "1 ROAD, TOWN".
            header.IssuingCarrier = result.Length > 0 ? result.Substring(0, result.Length - 2) : string.Empty;            
        }

        private void AppendAddressData(StringBuilder builder, string addressData)
        {
            // Null, empty or whitespace-only parts are skipped. Others are trimmed, upper-cased
            // and followed by ", ".
            if (!string.IsNullOrEmpty(addressData) && !string.IsNullOrEmpty(addressData.Trim()))
            {
                builder.AppendFormat("{0}, ", addressData.ToUpper().Trim());
            }
        }

        /// <summary>
        /// Sets the rating details data.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="consolidation">The consolidation.</param>
        private void SetRatingDetailsData(IAirWaybillHeader header, IConsolidation consolidation)
        {
            const int kilosLimit = 100000;

            // Totals are written to both the rating detail and its first line, so both must exist
            // or nothing is set.
            if (header.RatingDetail == null || header.RatingDetail.RatingDetail1 == null)
            {
                return;
            }

            // Piece counts of 10000 or more, and weights of 100000 or more, are not copied. The
            // header keeps whatever values it had, so 9999 pieces are copied but 10000 are not.
            if (consolidation.TotalShipmentPackages != null && consolidation.TotalShipmentPackages < 10000)
            {
                header.RatingDetail.TotalPieces = consolidation.TotalShipmentPackages;                
                header.RatingDetail.RatingDetail1.Pieces = consolidation.TotalShipmentPackages.ToString();
            }

            if (consolidation.TotalShipmentGrossWeight != null && consolidation.TotalShipmentGrossWeight < kilosLimit)
            {
                header.RatingDetail.TotalGrossWeight = consolidation.TotalShipmentGrossWeight;
                header.RatingDetail.RatingDetail1.GrossWeight = consolidation.TotalShipmentGrossWeight;
                header.RatingDetail.RatingDetail1.ChargableWeight = consolidation.TotalShipmentGrossWeight;
                // The unit of measure is written only together with the weight, so a skipped
                // weight also leaves the unit unchanged.
                header.RatingDetail.RatingDetail1.UnitOfMeasure = "K";
            }
        }
    }
}
