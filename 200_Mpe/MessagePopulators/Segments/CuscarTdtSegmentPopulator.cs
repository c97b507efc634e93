/*
 * Fills the TDT transport segment with the carrier code and flight number, and adds the arrival
 * date except for pre-arrival consignments. Nothing is written unless a carrier, a flight number
 * and a nonzero pieces expected are all present. The carrier code comes from the air carrier
 * lookup resolved through the Unity container and is trimmed.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.Mpe.Quanebex.Constants;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.Segments
{
    internal static class CuscarTdtSegmentPopulator
    {
        internal static void PopulateTdtTransportDetailsFromQuanebexInventory(IUnityContainer container, CuscarTdtDetailsOfTransportSegment segment, IQuanebexInventory quanebexInventory)
        {
            if (quanebexInventory.CarrierId == null || string.IsNullOrEmpty(quanebexInventory.FlightNumber) || quanebexInventory.PiecesExpected == null || quanebexInventory.PiecesExpected == 0)
                return;

            var lookupService = container.Resolve<ISequoiaEntityLookupServerService>();
            IAirCarrierLookup airCarrier = lookupService.GetAirCarrierLookupById(quanebexInventory.CarrierId.Value);
            segment.CarrierCode = airCarrier.Code.Trim();
            segment.FlightNumber = quanebexInventory.FlightNumber;

            if (ConsignmentIsPreArrival(quanebexInventory))
                return;

            // The flight date is formatted as year, month, day, hour and minute by the shared EDI
            // converter.
            segment.ArrivalDate = EdiMessageDateTimeConverter.DateTimeToEdi(quanebexInventory.FlightDate, DateTimeFormat.YearMonthDayHourMinute);
        }

        private static bool ConsignmentIsPreArrival(IQuanebexInventory quanebexInventory)
        {
            Guid categoryId = quanebexInventory.ConsignmentCategoryId;
            // The category constants are parsed as Guids, so they are compared by value whatever
            // the case of the strings, and the array is rebuilt on every call.
            Guid[] preArrivalCategories =
                {
                    new Guid(ConsignmentCategory.PreArrivalBasicConsignment.ToUpperInvariant()), new Guid(ConsignmentCategory.PreArrivalHouseConsignment.ToUpperInvariant()), new Guid(ConsignmentCategory.PreArrivalMasterConsignment.ToUpperInvariant())
                };
            return Array.IndexOf(preArrivalCategories, categoryId) != -1;
        }
    }
}
