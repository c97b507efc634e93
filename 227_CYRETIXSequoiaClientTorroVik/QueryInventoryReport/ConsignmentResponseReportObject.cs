/*
 * Builds a flat, display-ready snapshot of one consignment query response for a printed report. It
 * merges details of the logged-in user and organisation with fields copied from a
 * ResponseConsignment. The constructor does all the work in one pass. It stamps author, company
 * and print time, copies text and numeric fields unchanged, and formats each optional date only
 * when it has a value, leaving that string null otherwise. The description line comes from a
 * helper that adds a suffix caption when an entry number is present.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventoryReport
{
    public class ConsignmentResponseReportObject
    {
        public string Author { get; set; }

        public string PrintedOn { get; set; }

        public string Company { get; set; }

        /// <summary>
        /// Only the constructor assigns this, so it always holds the response's inventory
        /// reference.
        /// </summary>
        public string AirwaybillNumber { get; private set; }

        public string Destination { get; set; }

        public string Origin { get; set; }

        public string NominatedAgent { get; set; }

        public string GoodsDescription { get; set; }

        public string FlightNumber { get; set; }

        public string FlightDate { get; set; }

        public string AgentReference { get; set; }

        public Nullable<int> PiecesExpected{ get; set; }

        public Nullable<int> PiecesReceived { get; set; }

        public Nullable<double> GrossWeight { get; set; }

        public string ShipmentDescriptionCode { get; set; }

        public string Status1Time { get; set; }

        public string CcsukCreationTime { get; set; }

        public string Description { get; set; }

        public string CustomsAction { get; set; }

        public string CustomsActionTime { get; set; }

        public string EntryNumber { get; set; }

        public string EntryDate { get; set; }

        public string Route  { get; set; }

        public string IrcText { get; set; }

        public string OnwardFlight { get; set; }

        public string DeparturePort  { get; set; }

        public string DestinationPort { get; set; }

        /// <summary>
        /// Unlike the two piece counts above, this is a string, copied unchanged from
        /// NumberOfPiecesEntered.
        /// </summary>
        public string PiecesEntered  { get; set; }

        public string IcsCode  { get; set; }

        public string Epu   { get; set; }

        public string TransportCode { get; set; }

        public string OnwardAirWaybill  { get; set; }

        public string LriCode    { get; set; }

        public string HandlingCodes { get; set; }

        public string TSDate { get; set; }
         
        /// <summary>
        /// The casts assume LoggedInUser is a UserDataRow whose Site is a SiteDataRow whose
        /// Organisation is an OrganisationDataRow. Any other runtime type in that chain throws
        /// InvalidCastException before any consignment field is copied.
        /// </summary>
        public ConsignmentResponseReportObject(ResponseConsignment responseConsignment, IPersistenceController persistenceController)
        {
            Company = ((OrganisationDataRow)((SiteDataRow)((UserDataRow)persistenceController.LoggedInUser).Site).Organisation).OrganisationName;
            Author = string.Format(Resources.ConsignmentResponseReportObjectPrintedByCaption, ((UserDataRow)persistenceController.LoggedInUser).UserName);
            // Uses local time with a two-digit day, abbreviated month name, four-digit year and
            // 24-hour time with seconds. The month name follows the current culture.
            PrintedOn = string.Format(Resources.PrintedOnCaption, DateTime.Now.ToString("dd MMM yyyy HH:mm:ss"));

            AirwaybillNumber = responseConsignment.InventoryReference;
            Description = GetResponseDescription(responseConsignment);
            GoodsDescription = responseConsignment.GoodsDescription;
            NominatedAgent = responseConsignment.NominatedAgent;
            Origin = responseConsignment.OriginIataCode;
            Destination = responseConsignment.DestinationIataCode;
            // The space is always inserted. Carrier "BA" with flight "123" gives "BA 123", while
            // two null parts give a single space rather than null or empty.
            FlightNumber = String.Format("{0} {1}", responseConsignment.CarrierCode, responseConsignment.FlightNumber);
            // Date-only fields use the current culture's short date pattern. When the response has
            // no value, the property stays null, so the report shows nothing.
            if (responseConsignment.ArrivalDateTime.HasValue)
            {
                FlightDate = responseConsignment.ArrivalDateTime.Value.ToShortDateString();
            }
            AgentReference = responseConsignment.AgentReference;
            PiecesExpected = responseConsignment.NumberOfPiecesExpected;
            PiecesReceived = responseConsignment.NumberOfPiecesReceived;
            GrossWeight = responseConsignment.GrossWeight;
            ShipmentDescriptionCode = responseConsignment.ShipmentDescriptionCode;
            if (responseConsignment.Status1DateTime.HasValue)
            {
                // Timestamps use a fixed day-first pattern with 24-hour hours and minutes. The
                // slash in a custom format is replaced by the current culture's date separator, so
                // it is not always a literal '/'.
                Status1Time = responseConsignment.Status1DateTime.Value.ToString("dd/MM/yyyy HH:mm");
            }
            if (responseConsignment.CcsukCreationDateTime.HasValue)
            {
                CcsukCreationTime = responseConsignment.CcsukCreationDateTime.Value.ToString("dd/MM/yyyy HH:mm");
            }
            CustomsAction = responseConsignment.CustomsActionText;
            if (responseConsignment.LastCustomsActionDateTime.HasValue)
            {
                CustomsActionTime = responseConsignment.LastCustomsActionDateTime.Value.ToString("dd/MM/yyyy HH:mm");
            }
            EntryNumber = responseConsignment.EntryNumber;
            if (responseConsignment.EntryDateTime.HasValue)
            {
                EntryDate = responseConsignment.EntryDateTime.Value.ToShortDateString();
            }
            Route = responseConsignment.EntryRoute;
            IrcText = responseConsignment.IrcText;
            OnwardFlight = responseConsignment.RemovalFlightNumber;
            DeparturePort = responseConsignment.RemovalDepartureIataCode;
            DestinationPort = responseConsignment.RemovalDestinationIataCode;
            PiecesEntered = responseConsignment.NumberOfPiecesEntered;
            Epu = responseConsignment.EntryProcessingUnit;
            IcsCode = responseConsignment.IcsCode;
            TransportCode = responseConsignment.RemovalTransportCode;
            OnwardAirWaybill = responseConsignment.RemovalAirWaybillNumber;
            LriCode = responseConsignment.RemovalLicenseCode;
            HandlingCodes = responseConsignment.FormattedCommunityHandlingCodes;
            if (responseConsignment.TemporaryStorageEndDate.HasValue)
            {
                TSDate = responseConsignment.TemporaryStorageEndDate.Value.ToShortDateString();
            }
        }

        /// <summary>
        /// Formats the consignment type into the base caption. The suffix caption is appended only
        /// when EntryNumber is neither null nor empty. A consignment without an entry number
        /// therefore gets just the base text.
        /// </summary>
        private string GetResponseDescription(ResponseConsignment responseConsignment)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(Resources.QueryCcsukConsignmentRecordRetrievedCaption, responseConsignment.ConsignmentType);
            if (!String.IsNullOrEmpty(responseConsignment.EntryNumber))
            {
                builder.AppendFormat(Resources.QueryCcsukConsignmentRecordRetrievedCaptionSuffix);
            }
            return builder.ToString();
        }
    }
}
