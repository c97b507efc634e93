/*
 * Renders an RCS (received from shipper/agent) status response with the party, date, destination
 * airport, pieces/weight and shipment description code.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System.Text;

  public class ShedCarrierRcsStatusResponse : ShedCarrierStatusBase, IShedCarrierStatusResponse {
    public string AirportCode { get; set; }
    public string PartyName { get; set; }

    public string ReportText() {
      // PartyName and AirportCode are trimmed, so both must be set before calling.
      var reportText = new StringBuilder(string.Format("[RCS] Received from Shipper/Agent {0} on {1}\r\nDestination:   {2}\r\n{3}\r\n{4}", PartyName.Trim(), DayMonthTimeReportText(), AirportCode.Trim(), PiecesAndWeightReportText(), ShipmentDescriptionCodeReportText()));
      return reportText.ToString();
    }
  }
}
