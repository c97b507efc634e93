/*
 * Produces the report text for a TFD status entry. ReportText merges the carrier, airport and
 * manifest fields with the date, pieces/weight and description text supplied by
 * ShedCarrierStatusBase, into one multi-line string using the current culture. Each of the three
 * string fields is trimmed, so each must be non-null.
 */
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class ShedCarrierTfdStatusResponse : ShedCarrierStatusBase, IShedCarrierStatusResponse
    {
        public string CarrierCode { get; set; }

        public string AirportCode { get; set; }

        public string TransferManifestNumber { get; set; }

        public string ReportText()
        {
            // Lines are separated with CRLF. The StringBuilder only wraps the already formatted
            // string.
            return new StringBuilder(
                    string.Format(CultureInfo.CurrentCulture,
                                  "[TFD] Transferred to Carrier {0} on {1}\r\nAirport:  {2}\r\n{3}\r\nTransfer Manifest number:  {4}\r\n{5}",
                                  CarrierCode.Trim(), DayMonthTimeReportText(), AirportCode.Trim(),
                                  PiecesAndWeightReportText(), TransferManifestNumber.Trim(),
                                  ShipmentDescriptionCodeReportText()))
                    .ToString();
        }
    }
}
