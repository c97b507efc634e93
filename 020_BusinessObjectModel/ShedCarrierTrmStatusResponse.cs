/*
 * Produces the report text for a TRM status entry. ReportText joins the trimmed carrier and
 * airport codes with the pieces/weight and description text from ShedCarrierStatusBase into
 * CRLF-separated lines. Both codes must be non-null.
 */
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class ShedCarrierTrmStatusResponse : ShedCarrierStatusBase, IShedCarrierStatusResponse
    {
        public string CarrierCode { get; set; }

        public string AirportCode { get; set; }

        public string ReportText()
        {
            return new StringBuilder(
                    string.Format(CultureInfo.CurrentCulture,
                                  "[TRM] To be transferred to Carrier {0}\r\nAirport:  {1}\r\n{2}\r\n{3}",
                                  CarrierCode.Trim(), AirportCode.Trim(), PiecesAndWeightReportText(),
                                  ShipmentDescriptionCodeReportText()))
                    .ToString();
        }
    }
}
