/*
 * Maps a collection note entity onto the flat CollectionNoteReportData used for printing, turning
 * addresses, dates, locations, party details and driver details into strings through
 * ReportPopulatorHelper. Optional values are handled field by field. A missing origin,
 * destination, driver detail or parent leaves a default value, and the suppression flags blank out
 * the shipper or consignee block.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Reports;

namespace CYRETIX.Sequoia.TransportationService.ReportPopulators
{
    public class CollectionNoteReportPopulator
    {
        /// <summary>
        /// Reads every value from the note and returns a new report object. The note itself must
        /// not be null, and nothing is written back to it.
        /// </summary>
        public CollectionNoteReportData PopulateReportObject(ICollectionNote collectionNote)
        {
            var consignor = collectionNote.Consignor;
            var consignee = collectionNote.Consignee;

            // A missing package count becomes null, while a missing gross weight becomes an empty
            // string, so the two blank cases reach the report differently.
            var reportObject = new CollectionNoteReportData {
                CollectionAddress = ReportPopulatorHelper.GetFormattedAddress(
                    collectionNote.CollectFromName,
                    collectionNote.CollectFromStreet1,
                    collectionNote.CollectFromStreet2,
                    collectionNote.CollectFromStreet3,
                    collectionNote.CollectFromCity,
                    collectionNote.CollectFromState,
                    collectionNote.CollectFromPostCode,
                    collectionNote.CollectFromCountryName
                    ),
                CollectionNoteNumber = collectionNote.Reference,
                CollectionDateTime = ReportPopulatorHelper.GetFormattedDate(collectionNote.CollectionDate, collectionNote.CollectionTime),
                YourReference = collectionNote.CustomerReference,
                OurReference = collectionNote.OurReference,
                GoodsDescription = collectionNote.GoodsDescription,
                PackagesAndMarks = collectionNote.PackagesAndMarks,
                NumberOfPackages = collectionNote.NumberOfPackages.HasValue ? collectionNote.NumberOfPackages.ToString() : null,
                GrossWeight = collectionNote.GrossWeight.HasValue ? collectionNote.GrossWeight.Value.ToString() : "",
            };

            var origin = collectionNote.Origin;
            if (origin != null)
            {
                // Shows the name with the IATA code in brackets, and uses the ocean port code when
                // the IATA code is null or empty. For name Alpha, no IATA code and ocean code ABC,
                // the text is "Alpha [ABC]". Without an origin the field stays unset.
                reportObject.Origin = String.Format("{0} [{1}]", origin.Name, string.IsNullOrEmpty(origin.IataPortCode) ? origin.OceanPortCode : origin.IataPortCode);
            }

            var destination = collectionNote.Destination;
            if (destination != null)
            {
                // Same format and same IATA-then-ocean fallback as the origin, and also left unset
                // when there is no destination.
                reportObject.Destination = String.Format("{0} [{1}]", destination.Name, string.IsNullOrEmpty(destination.IataPortCode) ? destination.OceanPortCode : destination.IataPortCode);
            }

            reportObject.Master = collectionNote.Master;
            reportObject.House = collectionNote.House;
            reportObject.SplitRef = collectionNote.Split;
            reportObject.TransportDetails = collectionNote.TransportDetails;
            // When suppressed, the shipper block is an empty string rather than null, and the
            // helper is not called for the consignor at all.
            reportObject.ShipperDetail = collectionNote.SuppressShipperDetails ? string.Empty : ReportPopulatorHelper.GetConsignorConsigneeAddressDetails(consignor);
            reportObject.OtherInformation = collectionNote.OtherInformation;
            reportObject.ConsigneeDetails = collectionNote.SuppressConsigneeDetails ? string.Empty : ReportPopulatorHelper.GetConsignorConsigneeAddressDetails(consignee);
            reportObject.TransportCompany = collectionNote.TransportCompany;
            reportObject.VehicleRegistration = collectionNote.VehicleRegistration;
            reportObject.PersonCollecting = collectionNote.DriverName;
            reportObject.DriverIdentifier = ReportPopulatorHelper.GetDriverIdentifier(collectionNote.DriverIdentity, collectionNote.DriverDetail);
            

            reportObject.DeliveryAddress = ReportPopulatorHelper.GetFormattedAddress(
                    collectionNote.DeliverToName,
                    collectionNote.DeliverToStreet1,
                    collectionNote.DeliverToStreet2,
                    collectionNote.DeliverToStreet3,
                    collectionNote.DeliverToCity,
                    collectionNote.DeliverToState,
                    collectionNote.DeliverToPostCode,
                    collectionNote.DeliverToCountryName);

            // DriverGuid is only set when driver detail exists; otherwise it keeps the report
            // object's default.
            if (collectionNote.DriverDetail != null) {
                reportObject.DriverGuid = collectionNote.DriverDetail.Id;
            }

            // A note without a parent reports Guid.Empty as its ParentId.
            reportObject.ParentId = collectionNote.Parent?.Id ?? Guid.Empty;
            return reportObject;
        }
    }
}
