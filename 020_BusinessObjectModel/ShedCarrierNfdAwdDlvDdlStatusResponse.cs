/*
 * Renders NFD, AWD, DLV and DDL status responses. The notified party's name goes into the action
 * sentence, and the date, airport, pieces/weight and shipment description code follow. The status
 * type is read from NotifiedStatusType.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System.Text;

  public class ShedCarrierNfdAwdDlvDdlStatusResponse : ShedCarrierStatusBase, IShedCarrierStatusResponse {
    public string NotifiedStatusType { get; set; }
    public string AirportCode { get; set; }
    public string NotifiedPartyName { get; set; }

    public string ReportText() {
      // The action text ends in a space, so the date follows on the same line. The airport,
      // pieces/weight and description code each take their own line.
      var reportText = new StringBuilder(string.Format("{0}{1}\r\nAirport:  {2}\r\n{3}\r\n{4}", GetStatusTypeAction(), DayMonthTimeReportText(), AirportCode, PiecesAndWeightReportText(), ShipmentDescriptionCodeReportText()));
      return reportText.ToString();
    }

    /// <summary>
    /// Each known type inserts NotifiedPartyName into its sentence. An unknown or null type gives
    /// an empty string, so the report then begins with the date.
    /// </summary>
    private string GetStatusTypeAction() {
      var statusTypeAction = string.Empty;

      // Define the text associated with the shed / carrier response message status type and a
      // transaction that generated the message.
      //
      switch (NotifiedStatusType) {
        case "NFD":
          statusTypeAction = string.Format("[NFD] Consignee/Agent {0} notified of arrival ", NotifiedPartyName);
          break;
        case "AWD":
          statusTypeAction = string.Format("[AWD] Arrival documents delivered to Consignee/Agent {0} ", NotifiedPartyName);
          break;
        case "DLV":
          statusTypeAction = string.Format("[DLV] Consignment delivered to Consignee/Agent {0} ", NotifiedPartyName);
          break;
        case "DDL":
          statusTypeAction = string.Format("[DDL] Consignment delivered to door of Consignee {0} ", NotifiedPartyName);
          break;
      }

      return statusTypeAction;
    }
  }
}
