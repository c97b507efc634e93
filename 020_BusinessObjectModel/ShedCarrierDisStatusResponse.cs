/*
 * Renders a DIS (discrepancy) status response. The layout is: date line, pieces/weight, carrier
 * and flight details or "Unspecified flight", the shipment description code, then the discrepancy
 * code with its description. Date and pieces/weight text come from the shared status base.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System.Text;

  public class ShedCarrierDisStatusResponse : ShedCarrierStatusBase, IShedCarrierStatusResponse {
    private string m_FlightNumber;
    private string m_CarrierCode;
    private string m_DiscrepancyCode;

    public string FlightNumber {
      get { return m_FlightNumber; }
      set { m_FlightNumber = value; }
    }
    public string CarrierCode {
      get { return m_CarrierCode; }
      set { m_CarrierCode = value; }
    }
    public string DiscrepancyCode {
      get { return m_DiscrepancyCode; }
      set { m_DiscrepancyCode = value; }
    }

    public string ReportText() {
      // GetFlightDetails always ends in "\r\n", so the shipment description line starts on a new
      // line. An unknown discrepancy code leaves the text after "Discrepancy: " empty.
      var reportText = new StringBuilder(string.Format("[DIS] Discrepancy reported on {0}\r\n{1}\r\n{2}{3}\r\nDiscrepancy: {4}", DayMonthTimeReportText(), PiecesAndWeightReportText(), GetFlightDetails(), ShipmentDescriptionCodeReportText(), GetDescription()));
      return reportText.ToString();
    }

    /// <summary>
    /// Carrier and flight lines appear only when a carrier code is set. In that case FlightNumber
    /// must not be null, because both values are trimmed.
    /// </summary>
    private string GetFlightDetails() {
      if (!string.IsNullOrEmpty(CarrierCode)) {
        return string.Format("Carrier:  {0}\r\nFlight:  {1}\r\n", CarrierCode.Trim(), FlightNumber.Trim());
      }
      return string.Format("{0}\r\n", "Unspecified flight");
    }

    /// <summary>
    /// Maps the four-letter discrepancy code to "CODE - description". Any code not listed here,
    /// including null, gives an empty string.
    /// </summary>
    private string GetDescription() {
      // The following text values from: 
      // IATA Cargo E-Freight
      // Master Data Book, Data Element List
      var description = string.Empty;

      switch (DiscrepancyCode) {
        case "FDAW":
          description = "FDAW - Found Air Waybill";
          break;

        case "FDCA":
          description = "FDCA - Found Cargo";
          break;

        case "MSAW":
          description = "MSAW - Missing Air Waybill";
          break;

        case "MSCA":
          description = "MSCA - Missing Cargo";
          break;

        case "DFLD":
          description = "DFLD - Definitely loaded";
          break;

        case "OFLD":
          description = "OFLD - Offloaded";
          break;

        case "OVCD":
          description = "OVCD - Overcarried";
          break;

        case "SSPD":
          description = "SSPD - Shortshipped";
          break;
      }

      return description;
    }
  }
}
