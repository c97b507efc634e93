/*
 * Fills the transport fields of the first CDS declaration in a build from the shipment found
 * through the build context. BuildUpCdsDeclaration fetches the shipment, then IsImportShipmentType
 * picks the import or the export path by comparing the shipment type id against fixed ids. Each
 * path sets transport type and mode codes for the matching id and copies a transport identity
 * taken from the shipment's Vessel, its Voyage, or its air carrier and flight data. The
 * declaration is changed in place and the same list is returned, so a missing shipment or an
 * unmatched type id leaves it untouched.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders.SubBuilders
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using Microsoft.Practices.Unity;

    public class ShipmentTransportBuilder : ICdsDeclarationBuilder
    {
        /// <summary>
        /// One logger is shared by all instances and is named after the declaring type, found
        /// through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_UnityContainer;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public int Priority
        {
            get { return 70; }
        }

        /// <summary>
        /// The container is kept because the shipment is fetched through it on every build, while
        /// the lookup service is resolved from it once here and reused by GetCountryCode.
        /// </summary>
        public ShipmentTransportBuilder(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            m_LookupService = unityContainer.Resolve<ISequoiaEntityLookupService>();
        }

        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails, IList<IEntityIdentifier> relatedIdentifiers,
            ICdsInternalDeclarationTypeLookup internalDeclarationType, IDictionary<string, object> context)
        {
            // Only the first response is filled in, so an empty list fails at this indexer before
            // any shipment lookup.
            ICdsDeclaration cdsDeclaration = declarationDetails[0].CdsDeclaration;

            Logger.Debug(f => f.Message("About to get associated shipment from context"));
            IShipment shipment = context.GetShipment(relatedIdentifiers, m_UnityContainer);
            if (shipment == null)
            {
                Logger.Debug(f => f.Message("No associated shipment was found. Will not map shipment references."));
                return declarationDetails;
            }

            // Every type id that IsImportShipmentType does not match goes to the export path,
            // which also skips ids it does not list, so an unknown type sets nothing.
            if (IsImportShipmentType(shipment))
            {
                PopulateTransportDetailsForImportShipment(shipment, cdsDeclaration);
            }
            else
            {
                PopulateTransportDetailsForExportShipment(shipment, cdsDeclaration);
            }

            Logger.Debug(f => f.Message("Finished mapping shipment transport details to CDS Declaration"));
            return declarationDetails;
        }

        private void PopulateTransportDetailsForImportShipment(IShipment shipment, ICdsDeclaration cdsDeclaration)
        {
            if (shipment.ShipmentType.Id.Equals(Guid.Parse("D6D109A4-4910-4F51-A608-94282E17FB36")))
            {
                //road
                cdsDeclaration.TransportTypeAtBorder = 30;
                cdsDeclaration.TransportTypeOnArrival= 30;
                // The identity is written even when GetRoadTransportId returns null, so a blank
                // Voyage sets both identity fields to null; the export path below keeps the
                // earlier values in that case.
                cdsDeclaration.TransportIdentityAtBorder = cdsDeclaration.TransportIdentityOnArrival = GetRoadTransportId(shipment);
            }

            if (shipment.ShipmentType.Id.Equals(Guid.Parse("CBAE8B16-0001-4592-8C43-9E3F00A7587C")))
            {
                //ocean
                cdsDeclaration.TransportTypeAtBorder = 10;
                cdsDeclaration.TransportTypeOnArrival = 10;
                cdsDeclaration.TransportIdentityAtBorder = cdsDeclaration.TransportIdentityOnArrival = GetOceanTransportId(shipment);
            }
        }

        private void PopulateTransportDetailsForExportShipment(IShipment shipment, ICdsDeclaration cdsDeclaration)
        {
            if (shipment.ShipmentType.Id.Equals(Guid.Parse("BDB64A8B-18EB-4AC4-B834-F761C123131A")))
            {
                //road
                cdsDeclaration.BorderTransportMode = 6;
                cdsDeclaration.TransportTypeAtBorder = 30;
                cdsDeclaration.TransportTypeOnDeparture = 30;
                string roadCarrierCode = GetRoadTransportId(shipment);
                // The identity fields change only when a trimmed, non-empty value exists.
                if (!string.IsNullOrEmpty(roadCarrierCode))
                {
                    cdsDeclaration.TransportIdentityAtBorder = cdsDeclaration.TransportIdentityOnDeparture= roadCarrierCode;
                }
            }

            if (shipment.ShipmentType.Id.Equals(Guid.Parse("338640F4-226A-42AF-A0FD-9E3F00A76BF3")))
            {
                //ocean
                cdsDeclaration.BorderTransportMode = 1;
                cdsDeclaration.TransportTypeAtBorder = 11;
                cdsDeclaration.TransportTypeOnDeparture = 11;
                string oceanCarrierCode = GetOceanTransportId(shipment);
                if (!string.IsNullOrEmpty(oceanCarrierCode))
                {
                    cdsDeclaration.TransportIdentityAtBorder = cdsDeclaration.TransportIdentityOnDeparture = oceanCarrierCode;
                }
            }

            if (shipment.ShipmentType.Id.Equals(Guid.Parse("FD44801B-35ED-47BA-BEBA-9E3F00A74B2E")))
            {
                //air
                cdsDeclaration.BorderTransportMode = 4;
                cdsDeclaration.TransportTypeAtBorder = 40;
                cdsDeclaration.TransportTypeOnDeparture = 40;
                string airCarrierCode = GetAirTransportId(shipment);
                // GetAirTransportId never returns null: with no carrier, flight number or date it
                // yields a single space, which IsNullOrWhiteSpace rejects but IsNullOrEmpty would
                // let through.
                if (!string.IsNullOrWhiteSpace(airCarrierCode))
                {
                    cdsDeclaration.TransportIdentityAtBorder = cdsDeclaration.TransportIdentityOnDeparture = airCarrierCode;
                }
                // The country code is looked up only when the air carrier has a CountryId, and a
                // null or empty result leaves TransportCountryAtBorder as it was.
                string airCarrierCountryCode = GetAirCarrierCountryCode(shipment);
                if (!string.IsNullOrEmpty(airCarrierCountryCode))
                {
                    cdsDeclaration.TransportCountryAtBorder = airCarrierCountryCode;
                }
            }
        }

        private string GetOceanTransportId(IShipment shipment)
        {
            // A null or whitespace-only Vessel gives null; otherwise the trimmed value is
            // returned, so "  X1 " becomes "X1".
            if (string.IsNullOrEmpty(shipment.Vessel?.Trim()))
            {
                return null;
            }

            return shipment.Vessel.Trim();
        }

        private string GetRoadTransportId(IShipment shipment)
        {
            // Same rule as GetOceanTransportId, applied to Voyage instead of Vessel.
            if (string.IsNullOrEmpty(shipment.Voyage?.Trim()))
            {
                return null;
            }

            return shipment.Voyage.Trim();
        }

        private string GetAirTransportId(IShipment shipment)                    
        {
            //Add carrier code and flight number
            string shipmentDateString = string.Empty;
            if (shipment.ShipmentDate.HasValue)
            {
                shipmentDateString = shipment.ShipmentDate.Value.ToString("dd MMM yy").ToUpper();
            }

            string carrierCode = string.Empty;
            if (shipment.AirCarrier != null)
            {
                carrierCode = shipment.AirCarrier.Code;
            }

            // The result is the carrier code, the trimmed flight number, a space, then the date as
            // day, abbreviated month and two-digit year in upper case. For example, code "AB" and
            // flight " 12" give "AB12 " followed by the date, or "AB12 " alone when there is no
            // date. Month names follow the current culture.
            return string.Format("{0}{1} {2}", carrierCode, shipment.FlightNumber?.Trim(), shipmentDateString);
        }

        private string GetAirCarrierCountryCode(IShipment shipment)
        {
            if (shipment.AirCarrier?.CountryId != null)
            {
                return GetCountryCode(shipment.AirCarrier.CountryId);
            }
            return string.Empty;
        }

        private string GetCountryCode(Guid? countryId)
        {
            // The lookup is queried with a filter string of the form Id = '<guid>', and the result
            // is null when no country matches.
            ICountryLookup country = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("Id = '{0}'", countryId));
            return country?.IsoCode;
        }

        private bool IsImportShipmentType(IShipment shipment)
        {
            // Only these two type ids count as import, and they are the same two ids
            // PopulateTransportDetailsForImportShipment acts on.
            return shipment.ShipmentType.Id.Equals(Guid.Parse("CBAE8B16-0001-4592-8C43-9E3F00A7587C"))
                //ocean
                   ||
                   shipment.ShipmentType.Id.Equals(Guid.Parse("D6D109A4-4910-4F51-A608-94282E17FB36"));
            //road
        }
    }
}
