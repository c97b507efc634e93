/*
 * Holds the result of a shed/carrier query for one air waybill and turns it into a readable
 * report. Status entries are added one at a time through AddFsaFsuResponse into a collection that
 * is created on first use. Each read of ResponseReportText rebuilds the text in a fixed order:
 * every status entry's own ReportText, then the origin/destination line, then the OSI lines.
 * CreateTestResponse fills the object with fixed sample data and picks a carrier from the entities
 * returned by MainPm.Manager.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class ShedCarrierQueryResponse
    {
        /// <summary>
        /// Only CreateTestResponse assigns this, so elsewhere it keeps DateTime's default value.
        /// </summary>
        private DateTime  m_TimeOfResponse;
        private string    m_AirWaybillPrefix;
        private string    m_AirWaybillNumber;
        private string    m_UnitOfWeight;
        private AirCarrier m_Carrier;
        private Collection<IShedCarrierStatusResponse> m_FsaFsuResponses;

        public string TimeOfResponse 
        { 
            // Formatted with the current thread culture, so the same instant can render
            // differently on different machines.
            get { return(m_TimeOfResponse.ToString(System.Globalization.CultureInfo.CurrentCulture)); }
        }

        public string AirWaybillPrefix
        {
            get { return m_AirWaybillPrefix; }
            set { m_AirWaybillPrefix = value; }
        }

        public string AirWaybillNumber
        {
            get { return m_AirWaybillNumber; }
            set { m_AirWaybillNumber = value; }
        }

        public string OriginCode { get; set; }

        public string DestinationCode { get; set; }

        public string NumberOfPieces { get; set; }

        public string TotalPieces { get; set; }

        public string ShipmentDescriptionCode { get; set; }

        public string TotalShipmentDescriptionCode { get; set; }

        public string GrossWeight { get; set; }

        public string UnitOfWeight 
        { 
            get 
            {
                // A null or empty code gives an empty string. "L" or "l" gives "lb", and any other
                // non-empty code, such as "K", gives "kg".
                if (string.IsNullOrEmpty(m_UnitOfWeight)) return string.Empty;
                return (m_UnitOfWeight.ToUpper() == "L") ? "lb" : "kg";
            }
            set { m_UnitOfWeight = value; }
        }

        public string OtherServiceInformation { get; set; }

        public string AdditionalOtherServiceInformation { get; set; }

        public string ResponseReportText
        {
            // Nothing is cached, so every read regenerates the whole report from the current field
            // values.
            get { return GenerateReportText(); }
        }

        public string DisplayAirWaybill
        {
            // For example, prefix "abc" and number "12345678" give "ABC-12345678". The prefix must
            // be non-null because ToUpper is called on it. Trim only strips whitespace at the two
            // ends of the result.
            get { return string.Format("{0}-{1}", m_AirWaybillPrefix.ToUpper(), m_AirWaybillNumber).Trim(); }
        }

        public AirCarrier Carrier
        {
            get { return m_Carrier; }
            set { m_Carrier = value; }
        }

        public void AddFsaFsuResponse(IShedCarrierStatusResponse response)
        {
            // The collection stays null until the first add, which is why AppendStatusResponses
            // checks for null.
            if (m_FsaFsuResponses == null) m_FsaFsuResponses = new Collection<IShedCarrierStatusResponse>();
            m_FsaFsuResponses.Add(response);
        }

        private string GenerateReportText()
        {
            var responseText = new StringBuilder();

            AppendStatusResponses(responseText);
            AppendOriginAndDestinationDetails(responseText);
            AppendOtherServiceInformation(responseText);

            return responseText.ToString();
        }

        private void AppendStatusResponses(StringBuilder responseText)
        {
            // If no status entries were added, this section of the report is empty.
            if (m_FsaFsuResponses == null) return;

            // Loop for all status responses
            foreach (var statusResponse in m_FsaFsuResponses)
            {
                responseText.Append(statusResponse.ReportText());
                // The two line breaks leave a blank line after each status entry, including the
                // last one.
                responseText.Append(Environment.NewLine);
                responseText.Append(Environment.NewLine);
            }
        }

        private void AppendOriginAndDestinationDetails(StringBuilder responseText)
        {
            // The four trailing spaces keep "To:" on the same line, giving for example "From: LHR
            // To: HKG".
            responseText.Append(string.IsNullOrEmpty(OriginCode)
                ? string.Empty
                : string.Format("From: {0}    ", OriginCode));

            responseText.Append(string.IsNullOrEmpty(DestinationCode)
                ? string.Empty
                : string.Format("To: {0}", DestinationCode));
        }

        private void AppendOtherServiceInformation(StringBuilder responseText)
        {
            // Each OSI text is wrapped in CRLF on both sides, so two OSI entries end up separated
            // by a blank line.
            responseText.Append(string.IsNullOrEmpty(OtherServiceInformation)
                ? string.Empty
                : string.Format("\r\n[OSI] {0}\r\n", OtherServiceInformation));

            responseText.Append(string.IsNullOrEmpty(AdditionalOtherServiceInformation)
                ? string.Empty
                : string.Format("\r\n[OSI] {0}\r\n", AdditionalOtherServiceInformation));
        }

        // Testing functions
        public void CreateTestResponse(string awbNumber)
        {
            // awbNumber needs at least 8 characters: the prefix is the first 3 and the number the
            // last 8. For example, "125-12345678" gives "125" and "12345678". Shorter input makes
            // Substring throw.
            m_AirWaybillPrefix = awbNumber.Substring(0, 3).ToUpper();
            m_AirWaybillNumber = awbNumber.Substring(awbNumber.Length - 8, 8);

            var carriers = Common.MainPm.Manager.GetEntities<AirCarrier>();

            // Matches against the trimmed prefix. If no carrier matches, the fallback to
            // carriers[0] requires the list to be non-empty.
            var carrier = carriers.Find(c => c.AirWaybillPrefix == AirWaybillPrefix.Trim());
            // If we didn't find one then just pick the first.
            m_Carrier = carrier ?? carriers[0];

            var ccdResponse = new ShedCarrierCrcCcdStatusResponse
                                  {
                                      AirportCode = "HKG",
                                      NumberOfPieces = "10",
                                      StatusType = "CCD",
                                      ShipmentDescriptionCode = "T"
                                  };
            // Dated one day before the current time.
            ccdResponse.SetDateTime(DateTime.Now.AddDays(-1));

            var disResponse = new ShedCarrierDisStatusResponse
                                  {
                                      CarrierCode = "BA",
                                      FlightNumber = "001",
                                      DiscrepancyCode = "FDCA",
                                      NumberOfPieces = "3",
                                      ShipmentDescriptionCode = "T"
                                  };
            disResponse.SetDateTime(DateTime.Now.AddDays(-1));

            // The order of adds is the order in the report, so the DIS entry comes before the CCD
            // entry.
            AddFsaFsuResponse(disResponse);
            AddFsaFsuResponse(ccdResponse);

            OriginCode = "LHR";
            DestinationCode = "HKG";
            OtherServiceInformation = "Some other service information would go here.....";
            AdditionalOtherServiceInformation = "Any additional service information would go here...";
            TotalShipmentDescriptionCode = "T";
            TotalPieces = "10";
            m_TimeOfResponse = DateTime.Now;
            GrossWeight = "500.0";
            // "K" makes UnitOfWeight read as "kg".
            m_UnitOfWeight = "K";

        }
    }
}
