/*
 * Fills a new consignment security declaration from the air waybill linked to its parent shipment
 * or consolidation. DefaultData first fetches the parent and checks its category ID to decide
 * which kind of air waybill to look for. It then asks the entity-linking service for the matching
 * air waybill identifier and loads that air waybill's data through the transportation data
 * provider. If one is found, its airport codes are turned into UN location lookups, and its
 * special handling codes are reduced to one security status code. Each result is set on the
 * declaration through the lookup service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using ISequoiaConsignmentSecurityDeclaration = CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IConsignmentSecurityDeclaration;
using ISequoiaAirWaybillData = CYRETIX.Sequoia.DataProvider.Contracts.Model.IAirWaybillData;
using ISequoiaIataSpecialHandlingCodeLookup = CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IIataSpecialHandlingCodeLookup;
using ISequoiaUnLocationLookup = CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IUnLocationLookup;

namespace CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration
{
    /// <summary>
    /// Exposes Priority 200, while the configuration-based defaulter exposes 100; this class does
    /// not itself use the value, so any ordering by it is left to whoever runs the defaulters.
    /// </summary>
    public class AirWaybillConsignmentSecurityDeclarationDataDefaulter : IConsignmentSecurityDeclarationDataDefaulter
    {
        private static readonly ILoggingService Logger = new LoggerFactory()
                                                .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        public int Priority
        {
            get { return 200; }
        }

        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ITransportationDataProvider m_DataProvider;
        /// <summary>
        /// Shipment, consolidation and entity-linking clients are taken from this factory on each
        /// call rather than being held as fields.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        public AirWaybillConsignmentSecurityDeclarationDataDefaulter(ISequoiaEntityLookupService lookupService,
            ITransportationDataProvider dataProvider,
            IServiceClientFactory serviceClientFactory)
        {
            m_LookupService = lookupService;
            m_DataProvider = dataProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }

        public void DefaultData(ISequoiaConsignmentSecurityDeclaration csd, ICredential userCredential)
        {
            // Only declarations whose Id is still Guid.Empty are defaulted; a declaration that
            // already has an Id is returned unchanged.
            if (csd.Id != Guid.Empty)
                return;

            // If the parent is not an entity identifier, the cast yields null and
            // DetermineAirWaybillType then throws a NullReferenceException.
            var parentIdentifier = csd.Parent as IEntityIdentifier;
            var airWaybillType = DetermineAirWaybillType(parentIdentifier);

            // The type decided above always matches the parent kind it came from, so the default
            // branches in GetAirWaybill are not reached from here.
            var airWaybill = GetAirWaybill(parentIdentifier, airWaybillType);

            if(airWaybill == null)
            {
                // Remove(0, 1) drops the first character of the entity type name, so "IShipment"
                // is logged as "Shipment".
                Logger.Debug(x => x.Message("No AirWaybill was found associated to {0} with ID [{1}]. Cannot default ConsignmentSecurityDeclaration from AirWaybill", parentIdentifier.EntityType.Remove(0, 1), parentIdentifier.Id));
                return;
            }

            PopulateCsdFromAirWaybill(csd, airWaybill);
        }

        private AirWaybillType DetermineAirWaybillType(IEntityIdentifier parentIdentifier)
        {
            if(parentIdentifier == null)
                throw new NullReferenceException("Parent Identifier should not be null");

            // EntityType is compared with the interface's short type name, so a value of
            // "IShipment" matches here.
            if (parentIdentifier.EntityType == typeof(IShipment).Name)
            {
                var shipment = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>().GetShipment(parentIdentifier.Id);
                // A shipment whose category ID equals either fixed GUID needs its house air
                // waybill; any other category falls through to Master at the end.
                if (shipment.ShipmentCategory.Id == Guid.Parse("EC3693BB-28E7-4225-AAD3-9E3F00A616B0") ||
                    shipment.ShipmentCategory.Id == Guid.Parse("047AA2B3-F022-4308-8DA8-9E3F00A62213"))
                    return AirWaybillType.House;
            }
            else if (parentIdentifier.EntityType == typeof(CYRETIX.Sequoia.Common.Domain.Entities.Consolidation.IConsolidation).Name)
            {
                var consolidation = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>()
                                                          .GetConsolidation(parentIdentifier);
                // A consolidation in this one fixed category uses the master-house air waybill;
                // any other category falls through to Master.
                if( consolidation.ConsolidationCategory.Id == Guid.Parse("ECE39476-4D89-4A98-A838-9E4B00E15030"))
                    return AirWaybillType.MasterHouse;
            }
            else
            {
                // Any parent type other than the two above is rejected before any air waybill
                // lookup is made.
                throw new ArgumentException(string.Format("Parent Identifier Should only be a type of IConsolidation or IShipment. Current Identifier is a type of: [{0}]", parentIdentifier.EntityType));
            }
            // Reached for a shipment or consolidation whose category did not match, so both parent
            // kinds default to Master.
            return AirWaybillType.Master;
        }

        private ISequoiaAirWaybillData GetAirWaybill(IEntityIdentifier parentIdentifier, AirWaybillType airWaybillType)
        {
            var entityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();

            IEntityIdentifier airWaybillIdentifier;
            // Shipments allow Master or House, and consolidations allow Master or MasterHouse; any
            // other pairing throws ArgumentOutOfRangeException.
            if (parentIdentifier.EntityType.Equals(typeof(IShipment).Name))
            {
                switch (airWaybillType)
                {
                    case AirWaybillType.Master:
                        airWaybillIdentifier = entityLinkingServiceClient.GetMasterAirWaybillAssociatedToShipment(parentIdentifier);
                        break;
                    case AirWaybillType.House:
                        airWaybillIdentifier = entityLinkingServiceClient.GetHouseAirWaybillAssociatedToShipment(parentIdentifier);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("airWaybillType");
                }
            }
            else
            {
                switch (airWaybillType)
                {
                    case AirWaybillType.Master:
                        airWaybillIdentifier = entityLinkingServiceClient.GetMasterAirWaybillAssociatedToConsolidation(parentIdentifier);
                        break;
                    case AirWaybillType.MasterHouse:
                        airWaybillIdentifier = entityLinkingServiceClient.GetMasterHouseAirWaybillAssociatedToConsolidation(parentIdentifier);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("airWaybillType");
                }
            }

            // When no air waybill is linked, null is returned without calling the data provider;
            // DefaultData then logs this and stops.
            return airWaybillIdentifier == null
                       ? null
                       : m_DataProvider.GetAirWaybill(airWaybillIdentifier.Id);
        }

        private void PopulateCsdFromAirWaybill(ISequoiaConsignmentSecurityDeclaration csd, ISequoiaAirWaybillData airWaybill)
        {
            // Each port code is looked up separately, and an empty code gives a null lookup, which
            // is passed to the setter as it is.
            csd.SetOrigin(GetUnLocationLookup(airWaybill.Airport), m_LookupService);
            csd.SetDestination(GetUnLocationLookup(airWaybill.DestinationPort), m_LookupService);
            csd.SetFirstTransferPoint(GetUnLocationLookup(airWaybill.FirstOnwardDestinationPort), m_LookupService);
            csd.SetSecondTransferPoint(GetUnLocationLookup(airWaybill.SecondOnwardDestinationPort), m_LookupService);

            // The nine handling codes are reduced to a single code first, so this lookup receives
            // SCO, SHR or SPX unless GetSpecialHandlingCode throws.
            csd.SetSecurityStatus(GetSpecialHandlingCodeLookup(GetSpecialHandlingCode(airWaybill)), m_LookupService);
        }

        private ISequoiaUnLocationLookup GetUnLocationLookup(string iataPortCode)
        {
            if(string.IsNullOrEmpty(iataPortCode))
                return null;

            // The filter matches on IataPortCode, with the port code substituted for {0}.
            return m_LookupService.GetSingleLookup<ISequoiaUnLocationLookup>("IataPortCode = '{0}'", iataPortCode);
        }

        private ISequoiaIataSpecialHandlingCodeLookup GetSpecialHandlingCodeLookup(string specialHandlingCode)
        {
            if(string.IsNullOrEmpty(specialHandlingCode))
                return null;

            return m_LookupService.GetSingleLookup<ISequoiaIataSpecialHandlingCodeLookup>("Code = '{0}'", specialHandlingCode);
        }

        /// <summary>
        /// Collects the nine special handling code slots, drops null or empty entries and
        /// duplicates, and allows at most one of SPX, SCO and SHR to remain.
        /// </summary>
        private string GetSpecialHandlingCode(ISequoiaAirWaybillData airWaybill)
        {
            var specialHandlingCodes = new List<string>();
            specialHandlingCodes.Add(airWaybill.SpecialHandlingCode1);
            specialHandlingCodes.Add(airWaybill.SpecialHandlingCode2);
            specialHandlingCodes.Add(airWaybill.SpecialHandlingCode3);
            specialHandlingCodes.Add(airWaybill.SpecialHandlingCode4);
            specialHandlingCodes.Add(airWaybill.SpecialHandlingCode5);
            specialHandlingCodes.Add(airWaybill.SpecialHandlingCode6);
            specialHandlingCodes.Add(airWaybill.SpecialHandlingCode7);
            specialHandlingCodes.Add(airWaybill.SpecialHandlingCode8);
            specialHandlingCodes.Add(airWaybill.SpecialHandlingCode9);

            var list = specialHandlingCodes.Where(x => ! string.IsNullOrEmpty(x)).Distinct().ToList();
            // For example, SCO with PER passes, but SCO with SHR counts two and throws; SCO
            // entered twice counts once because Distinct has already removed the duplicate.
            if(list.Count(x => x.Equals("SPX") || x.Equals("SCO") || x.Equals("SHR")) > 1)
                throw new InvalidOperationException("Invalid SpecialHandling codes exist");

            // SCO is checked before SHR, although after the check above at most one of them can be
            // present.
            if(list.Contains("SCO"))
                return "SCO";
            if(list.Contains("SHR"))
                return "SHR";

            // SPX is returned both when SPX itself is present and when none of the three codes is,
            // so a list holding only "PER" yields "SPX".
            return "SPX";
        }
    }
}
