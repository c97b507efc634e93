/*
 * Renders an RCT (received from another carrier) status response with the carrier, date, transfer
 * airport, pieces/weight and shipment description code.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System.Text;

  public class ShedCarrierRctStatusResponse : ShedCarrierStatusBase, IShedCarrierStatusResponse {
    public string CarrierCode { get; set; }
    public string TransferAirport { get; set; }

    public string ReportText() {
      // CarrierCode and TransferAirport are trimmed, so both must be set before calling.
      var reportText = new StringBuilder(string.Format("[RCT] Received from Carrier {0} on {1}\r\nAirport of Transfer: {2}\r\n{3}\r\n{4}", CarrierCode.Trim(), DayMonthTimeReportText(), TransferAirport.Trim(), PiecesAndWeightReportText(), ShipmentDescriptionCodeReportText()));
      return reportText.ToString();
    }
  }
}
