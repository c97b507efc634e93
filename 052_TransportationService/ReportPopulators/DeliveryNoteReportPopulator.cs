/*
 * Flattens a delivery note into a DeliveryNoteReportData object for printing. Plain fields are
 * copied straight across, and ReportPopulatorHelper handles addresses, the delivery date and the
 * driver fields. Addresses become upper-case multi-line text, and optional numbers become strings
 * or null. Origin and destination become a name with a bracketed port code. Shipper and consignee
 * details are blanked when the note's suppress flags are set.
 */
using System;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Reports;

namespace CYRETIX.Sequoia.TransportationService.ReportPopulators
{
    public class DeliveryNoteReportPopulator
    {
        #region Public Method

        /// <summary>
        /// A new report object is built on each call; the delivery note must not be null, because
        /// its properties are read without checks.
        /// </summary>
        public DeliveryNoteReportData PopulateReportObject(IDeliveryNote deliveryNote)
        {
            DeliveryNoteReportData reportData = new DeliveryNoteReportData();

            reportData.CollectionAddress = ReportPopulatorHelper.GetFormattedAddress(deliveryNote.CollectFromName,
                                                                                                                 deliveryNote.CollectFromStreet1,
                                                                                                                 deliveryNote.CollectFromStreet2,
                                                                                                                 deliveryNote.CollectFromStreet3,
                                                                                                                 deliveryNote.CollectFromCity,
                                                                                                                 deliveryNote.CollectFromState,
                                                                                                                 deliveryNote.CollectFromPostCode,
                                                                                                                 deliveryNote.CollectFromCountryName);

            // When SuppressConsigneeDetails is set the field is an empty string, not null.
            // Otherwise it holds the consignee account's single collection or primary address, or
            // an empty string if there is none.
            reportData.ConsigneeDetails = deliveryNote.SuppressConsigneeDetails ? "" : ReportPopulatorHelper.GetConsignorConsigneeAddressDetails(deliveryNote.Consignee);

            reportData.DeliveryAddress = ReportPopulatorHelper.GetFormattedAddress(deliveryNote.DeliverToName,
                                                                                   deliveryNote.DeliverToStreet1,
                                                                                   deliveryNote.DeliverToStreet2,
                                                                                   deliveryNote.DeliverToStreet3,
                                                                                   deliveryNote.DeliverToCity,
                                                                                   deliveryNote.DeliverToState,
                                                                                   deliveryNote.DeliverToPostCode,
                                                                                   deliveryNote.DeliverToCountryName);

            // The date is prefixed with a three-letter day name and followed by the time text, if
            // any; a note with no delivery date gives an empty string.
            reportData.DeliveryDateTime = ReportPopulatorHelper.GetFormattedDate(deliveryNote.DeliveryDate, deliveryNote.DeliveryTime);

            reportData.DeliveryNoteNumber = deliveryNote.Reference;

            IUnLocationLookup unLocation = deliveryNote.Destination;

            // Without a destination the field is left unset. The IATA code is preferred: name X,
            // an empty IATA code and ocean code ABC give "X [ABC]", and with both codes empty the
            // result is "X []".
            if (unLocation != null)
            {
                reportData.Destination = string.Format("{0} [{1}]", unLocation.Name, string.IsNullOrEmpty(unLocation.IataPortCode) ? unLocation.OceanPortCode : unLocation.IataPortCode);
            }

            // An identity typed on the note wins over the driver detail's DriverId; if neither is
            // set the result is empty.
            reportData.DriverIdentifier = ReportPopulatorHelper.GetDriverIdentifier(deliveryNote.DriverIdentity, deliveryNote.DriverDetail);

            reportData.GoodsDescription = deliveryNote.GoodsDescription;

            // A missing weight stays null in the report rather than becoming 0 or an empty string.
            reportData.GrossWeight = deliveryNote.GrossWeight.HasValue ? deliveryNote.GrossWeight.ToString() : null;

            reportData.House = deliveryNote.House;

            reportData.Master = deliveryNote.Master;

            // Package count follows the same rule as the weight: null when absent, otherwise its
            // text.
            reportData.NumberOfPackages = deliveryNote.NumberOfPackages.HasValue ? deliveryNote.NumberOfPackages.ToString() : null;

            IUnLocationLookup origin = deliveryNote.Origin;

            if (origin != null)
            {
                // Same format and code preference as the destination above.
                reportData.Origin = string.Format("{0} [{1}]", origin.Name, string.IsNullOrEmpty(origin.IataPortCode) ? origin.OceanPortCode : origin.IataPortCode);
            }

            reportData.OtherInformation = deliveryNote.OtherInformation;

            reportData.OurReference = deliveryNote.OurReference;

            reportData.PackagesAndMarks = deliveryNote.PackagesAndMarks;

            // DriverName is used when set, then the driver detail's name, otherwise an empty
            // string.
            reportData.PersonDelivering = ReportPopulatorHelper.GetPersonCollectingDeliveringName(deliveryNote.DriverName, deliveryNote.DriverDetail);

            // Uses the same suppress-or-lookup rule as the consignee details, applied to the
            // consignor account.
            reportData.ShipperDetail = deliveryNote.SuppressShipperDetails ? "" : ReportPopulatorHelper.GetConsignorConsigneeAddressDetails(deliveryNote.Consignor);

            reportData.SplitRef = deliveryNote.Split;

            reportData.TransportCompany = deliveryNote.TransportCompany;

            reportData.TransportDetails = deliveryNote.TransportDetails;

            reportData.VehicleRegistration = deliveryNote.VehicleRegistration;

            reportData.YourReference = deliveryNote.CustomerReference;

            // DriverGuid is only assigned when a driver detail exists; otherwise it keeps whatever
            // the new report object started with.
            if (deliveryNote.DriverDetail != null)
            {
                reportData.DriverGuid = deliveryNote.DriverDetail.Id;
            }

            // A note with no parent gets Guid.Empty as its ParentId.
            reportData.ParentId = deliveryNote.Parent?.Id ?? Guid.Empty;

            return reportData;
        }

        #endregion
    }
}
