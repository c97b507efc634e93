/*
 * Fills CUSCAR LOC location segments from an inventory record by resolving the entity lookup
 * service from the Unity container and reading badge and UN location lookups. The badge supplies
 * the arrival shed through its role and the arrival port through its UN location. The shared
 * helper turns a location id into its IATA port code or an empty string. The full variant also
 * sets origin and destination ports when pieces expected is nonzero, while the FRX and FCS
 * variants set only the arrival fields.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.Segments
{
    internal static class CuscarLocSegmentPopulator
    {
        internal static void PopulateLocLocationIdentificationFromQuanebexInventory(IUnityContainer unityContainer, CuscarLocLocationIdentificationSegment segment, IQuanebexInventory quanebexInventory)
        {
            // A missing badge is reported with an explicit message before any lookup is made,
            // because the badge is needed for the arrival port and shed.
            if (!quanebexInventory.BadgeId.HasValue)
                throw new InvalidOperationException("No Badge set on QuanebexInventory record");

            var lookupService = unityContainer.Resolve<ISequoiaEntityLookupServerService>();

            IBadgeLookup badgeLookup = lookupService.GetBadgeById(quanebexInventory.BadgeId.Value);

            segment.ArrivalPort = GetIataPortCode(lookupService, badgeLookup.UnLocationId);
            segment.ArrivalShed = badgeLookup.Role;

            // Arrival fields are set for every record, but origin and destination stay unset when
            // pieces expected is null or zero.
            if (quanebexInventory.PiecesExpected == null || quanebexInventory.PiecesExpected == 0)
                return;


            segment.DestinationPort = GetIataPortCode(lookupService, quanebexInventory.DestinationLocationId);
            segment.OriginPort = GetIataPortCode(lookupService, quanebexInventory.OriginLocationId);
        }

        /// <summary>
        /// Obtains the IATA Port Code of a location from the ISequoiaEntityLookupServerService service proxy.
        /// </summary>
        /// <param name="lookupService">The object that implements the ISequoiaEntityLookupServerService interface that is
        /// used to look up the location</param>
        /// <param name="locationId">The identifier of the location whose IATA Port Code is returned; if it is not set
        /// or the location has no IATA Port Code an empty string is returned</param>
        private static string GetIataPortCode(ISequoiaEntityLookupServerService lookupService, Guid? locationId)
        {
            if (!locationId.HasValue)
                return string.Empty;

            IUnLocationLookup unLocationLookup = lookupService.GetUnLocationById(locationId.Value);

            // A null or empty IATA code becomes an empty string, so callers never receive null
            // from this helper.
            if (!string.IsNullOrEmpty(unLocationLookup.IataPortCode))
                return unLocationLookup.IataPortCode;

            return string.Empty;
        }

        internal static void PopulateLocLocationIdentificationFromQuanebexInventory(IUnityContainer unityContainer, CuscarFrxLocSegment segment, IQuanebexInventory quanebexInventory)
        {
            var lookupService = unityContainer.Resolve<ISequoiaEntityLookupServerService>();
            // There is no explicit check here, so BadgeId.Value throws InvalidOperationException
            // when no badge is set, without the message the first overload gives.
            IBadgeLookup badgLookup = lookupService.GetBadgeById(quanebexInventory.BadgeId.Value);

            segment.ArrivalPort = GetIataPortCode(lookupService, badgLookup.UnLocationId);
            segment.ArrivalShed = badgLookup.Role;
        }

        internal static void PopulateFcsLocLocationIdentificationFromQuanebexInventory(IUnityContainer unityContainer, CuscarLocLocationIdentificationSegment segment, IQuanebexInventory quanebexInventory)
        {
            var lookupService = unityContainer.Resolve<ISequoiaEntityLookupServerService>();

            IBadgeLookup badgeLookup = lookupService.GetBadgeById(quanebexInventory.BadgeId.Value);

            segment.ArrivalPort = GetIataPortCode(lookupService, badgeLookup.UnLocationId);
            segment.ArrivalShed = badgeLookup.Role;
        }
    }
}
