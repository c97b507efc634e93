/*
 * Carries one consignment record from an inventory query response and builds display text and
 * reference strings from its waybill parts. ToString returns InventoryReference, and
 * UpdateFromResponse compares it and UnqualifiedInventoryReference before copying another record's
 * values onto this one. DisplayName and the nested comparer together set the order in which
 * InventoryQueryResponse lists its consignments.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery
{
    [Serializable]
    public class ResponseConsignment
    {
        public ResponseConsignment()
        {
            // Starting with an empty list lets FormattedCommunityHandlingCodes and
            // UpdateFromResponse use it before any codes are assigned.
            CommunityHandlingCodes = new List<string>();
        }

        #region Properties
        public ResponseConsignmentType ConsignmentType { get; set; }

        public ResponseRecordType ResponseRecordType { get; set; }

        public string ShedCode { get; set; }

        public string LocationIataCode { get; set; }

        public string AirWaybillPrefix { get; set; }

        public string AirWaybillMaster { get; set; }

        public string AirWaybillHouse { get; set; }

        public string AirWaybillSplitReference { get; set; }

        public string NominatedAgentCode { get; set; }

        public string NominatedAgentName { get; set; }

        public string NominatedAgent
        {
            get
            {
                // Code "AG1" with name "Agent" gives "AG1 [Agent]". With no name, only the code is
                // returned, and that code may itself be null.
                return string.IsNullOrEmpty(NominatedAgentName)
                           ? NominatedAgentCode
                           : string.Format("{0} [{1}]", NominatedAgentCode, NominatedAgentName);
            }
        }

        public string OriginIataCode { get; set; }

        public string AgentReference { get; set; }

        public string DestinationIataCode { get; set; }

        public int? NumberOfPiecesExpected { get; set; }

        public int? NumberOfPiecesReceived { get; set; }

        public double? GrossWeight { get; set; }

        public string GoodsDescription { get; set; }

        public DateTime? CcsukCreationDateTime { get; set; }

        public DateTime? Status1DateTime { get; set; }

        public string ShipmentDescriptionCode { get; set; }

        public string CarrierCode { get; set; }

        public string FlightNumber { get; set; }

        /// <summary>
        /// When both parts are missing, the result is still a single space.
        /// </summary>
        public string FlightInfo { get { return string.Format("{0} {1}", CarrierCode, FlightNumber); } }

        public string IcsCode { get; set; }

        public string IrcCode { get; set; }

        public string IrcText { get; set; }

        public string CustomsActionCode { get; set; }

        public string CustomsActionText { get; set; }

        public string EntryProcessingUnit { get; set; }

        public string EntryNumber { get; set; }

        public DateTime? EntryDateTime { get; set; }

        public DateTime? LastCustomsActionDateTime { get; set; }

        public string EntryRoute { get; set; }

        public string NumberOfPiecesEntered { get; set; }

        public string RemovalAirWaybillNumber { get; set; }

        public string RemovalFlightNumber { get; set; }

        public string RemovalCarrierCode { get; set; }

        public string RemovalDepartureIataCode { get; set; }

        public string RemovalDestinationIataCode { get; set; }

        public string RemovalTransportCode { get; set; }

        public string RemovalLicenseCode { get; set; }

        public DateTime? ResponseTime { get; set; }

        public string ResponseStatusMessage { get; set; }

        public string DisplayName { get { return GetDisplayName(); } }

        private string GetDisplayName()
        {
            // Master and Basic types map to fixed labels that the comparer recognises. Other types
            // show the house and split, joined by a dash only when both exist (for example
            // "H1234567-01"); otherwise the result is whichever one is present, or an empty
            // string. The result is never null, which the comparer relies on.
            if (ConsignmentType == ResponseConsignmentType.Master) return "Master";
            if (ConsignmentType == ResponseConsignmentType.Basic) return "Basic";
            if (!string.IsNullOrEmpty(AirWaybillHouse) && !string.IsNullOrEmpty(AirWaybillSplitReference))
                return string.Format("{0}-{1}", AirWaybillHouse, AirWaybillSplitReference);

            return string.Format("{0}{1}", AirWaybillHouse, AirWaybillSplitReference);
        }

        public string InventoryReference
        {
            get
            {
                // The shed and IATA codes are joined and trimmed on their own, but the outer
                // format is not trimmed. With neither code, the result therefore starts with a
                // space, as in " 125-12345678"; with "XYZ" and "ABC" it is "XYZABC 125-12345678".
                string shedIata = string.Format("{0}{1}", ShedCode, LocationIataCode).Trim();
                string waybill = string.IsNullOrEmpty(AirWaybillHouse)
                                     ? string.Format("{0}-{1} {2}", AirWaybillPrefix, AirWaybillMaster, ProcessSplitText(AirWaybillSplitReference)).Trim()
                                     : string.Format("{0}-{1} {2} {3}", AirWaybillPrefix, AirWaybillMaster, AirWaybillHouse, ProcessSplitText(AirWaybillSplitReference)).Trim();

                return string.Format("{0} {1}", shedIata, waybill);
            }
        }

        private static string ProcessSplitText(string splitValue)
        {
            if (string.IsNullOrEmpty(splitValue)) return string.Empty;

            // A split of "5" becomes "05", while "0" or "00" gives no text. The value must parse
            // as an integer for Convert.ToInt32 to succeed.
            if (Convert.ToInt32(splitValue) == 0) return string.Empty;

            return splitValue.PadLeft(2, '0');
        }

        public string UnqualifiedInventoryReference
        {
            get
            {
                // Gives the same waybill text as InventoryReference but without the shed and IATA
                // prefix. Two records for the same waybill therefore match here even when only one
                // of them carries those codes.
                if (!string.IsNullOrEmpty(AirWaybillHouse))
                    return string.Format("{0}-{1} {2} {3}", AirWaybillPrefix, AirWaybillMaster, AirWaybillHouse, ProcessSplitText(AirWaybillSplitReference)).Trim();

                return string.Format("{0}-{1} {2}", AirWaybillPrefix, AirWaybillMaster, ProcessSplitText(AirWaybillSplitReference)).Trim();
            }
        }

        public DateTime? ArrivalDateTime { get; set; }

        public string CountryOfOrigin { get; set; }

        public string CountryOfDestination { get; set; }

        public string AirportOfArrival { get; set; }

        public string OnwardAirWaybillNumber { get; set; }

        public bool? IsPreArrival { get; set; }

        public FsaSection FsaSection { get; set; }

        public IList<string> CommunityHandlingCodes { get; set; }

        public string FormattedCommunityHandlingCodes
        {
            get
            {
                // A null list, which the public setter allows, gives an empty string. Otherwise
                // the codes are joined with spaces, so ["A1","B2"] gives "A1 B2".
                if (CommunityHandlingCodes == null) return string.Empty;
                return string.Join(" ", CommunityHandlingCodes);
            }
        }

        public DateTime? TemporaryStorageEndDate { get; set; }

        #endregion

        #region Public Methods

        public void UpdateFromResponse(ResponseConsignment consignment)
        {
            // Throws only when both the full and the unqualified references differ, so a match on
            // either one is enough. This lets a record without shed and IATA codes be updated from
            // one that has them.
            if (ToString() != consignment.ToString() &&
                UnqualifiedInventoryReference != consignment.UnqualifiedInventoryReference)
                throw new ArgumentException("Cannot update consignment from a different Air Waybill number");

            // The prefix, master, house and split are not copied, so this record keeps its own
            // waybill identity.
            AgentReference = consignment.AgentReference;
            CarrierCode = consignment.CarrierCode;
            CcsukCreationDateTime = consignment.CcsukCreationDateTime;
            ConsignmentType = consignment.ConsignmentType;
            CustomsActionCode = consignment.CustomsActionCode;
            CustomsActionText = consignment.CustomsActionText;
            DestinationIataCode = consignment.DestinationIataCode;
            EntryDateTime = consignment.EntryDateTime;
            EntryNumber = consignment.EntryNumber;
            EntryProcessingUnit = consignment.EntryProcessingUnit;
            EntryRoute = consignment.EntryRoute;
            ArrivalDateTime = consignment.ArrivalDateTime;
            FlightNumber = consignment.FlightNumber;
            GoodsDescription = consignment.GoodsDescription;
            GrossWeight = consignment.GrossWeight;
            IcsCode = consignment.IcsCode;
            IrcCode = consignment.IrcCode;
            IrcText = consignment.IrcText;
            LastCustomsActionDateTime = consignment.LastCustomsActionDateTime;
            NominatedAgentCode = consignment.NominatedAgentCode;
            NominatedAgentName = consignment.NominatedAgentName;
            NumberOfPiecesEntered = consignment.NumberOfPiecesEntered;
            NumberOfPiecesExpected = consignment.NumberOfPiecesExpected;
            NumberOfPiecesReceived = consignment.NumberOfPiecesReceived;
            OriginIataCode = consignment.OriginIataCode;
            RemovalAirWaybillNumber = consignment.RemovalAirWaybillNumber;
            RemovalCarrierCode = consignment.RemovalCarrierCode;
            RemovalDepartureIataCode = consignment.RemovalDepartureIataCode;
            RemovalDestinationIataCode = consignment.RemovalDestinationIataCode;
            RemovalFlightNumber = consignment.RemovalFlightNumber;
            RemovalLicenseCode = consignment.RemovalLicenseCode;
            RemovalTransportCode = consignment.RemovalTransportCode;
            ResponseRecordType = consignment.ResponseRecordType;
            ResponseStatusMessage = consignment.ResponseStatusMessage;
            ResponseTime = consignment.ResponseTime;
            ShipmentDescriptionCode = consignment.ShipmentDescriptionCode;
            Status1DateTime = consignment.Status1DateTime;

            // Shed and IATA codes are filled in only when they are missing here. Existing codes
            // are kept even if the incoming record has different ones.
            if (string.IsNullOrEmpty(ShedCode))
                ShedCode = consignment.ShedCode;

            if (string.IsNullOrEmpty(LocationIataCode))
                LocationIataCode = consignment.LocationIataCode;

            TemporaryStorageEndDate = consignment.TemporaryStorageEndDate;

            // A null incoming list clears this record's list instead of setting it to null.
            if (consignment.CommunityHandlingCodes == null)
            {
                CommunityHandlingCodes.Clear();
                return;
            }

            // ToList makes a new list, so later changes to the other record's codes do not reach
            // this one.
            CommunityHandlingCodes = consignment.CommunityHandlingCodes.ToList();
        }

        public override string ToString()
        {
            // Because ToString returns the full InventoryReference, UpdateFromResponse compares
            // that string.
            return InventoryReference;
        }
        #endregion

        internal class ResponseConsignmentDisplayNameComparer : IComparer<string>
        {
            /// <summary>
            /// Master sorts before everything, and Basic before everything except Master. Remaining
            /// names use string.CompareTo, so "H2", "Basic", "Master", "H1" sort to Master, Basic,
            /// H1, H2. x must not be null, which DisplayName guarantees.
            /// </summary>
            public int Compare(string x, string y)
            {
                if (x.Equals(y))
                    return 0;

                if (x.Equals("Master"))
                    return -1;

                if (y.Equals("Master"))
                    return 1;

                if (x.Equals("Basic"))
                    return -1;

                if (y.Equals("Basic"))
                    return 1;

                return x.CompareTo(y);
            }
        }
    }
}
