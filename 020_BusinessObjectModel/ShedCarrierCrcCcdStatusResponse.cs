/*
 * Renders CRC and CCD status responses as a date line, an airport line, pieces/weight and the
 * shipment description code.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  public class ShedCarrierCrcCcdStatusResponse : ShedCarrierStatusBase, IShedCarrierStatusResponse {
    private string m_AirportCode;
    private string m_StatusType;

    public string AirportCode {
      get { return m_AirportCode; }
      set { m_AirportCode = value; }
    }

    public string StatusType {
      get { return m_StatusType; }
      set { m_StatusType = value; }
    }

    public string ReportText() {
      // The action text ends in a space, so the day, month and optional time follow it directly on
      // the first line.
      return string.Format("{0}{1}\r\nAirport: {2}\r\n{3}\r\n{4}", GetStatusTypeAction(), DayMonthTimeReportText(), AirportCode, PiecesAndWeightReportText(), ShipmentDescriptionCodeReportText());
    }

    private string GetStatusTypeAction() {
      const string reportedText = "[CRC] Consignment information reported to Customs ";
      const string clearedText = "[CCD] Customs cleared ";

      // Any status other than "CCD", including null, is reported as CRC.
      return StatusType == "CCD" ? clearedText : reportedText;
    }
  }
}
