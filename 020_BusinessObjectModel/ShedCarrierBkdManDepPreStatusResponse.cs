/*
 * Renders BKD, DEP, MAN and PRE status responses as readable text. A heading gives the action,
 * flight, route and pieces/weight. It is followed by at most one adjusted departure or arrival
 * line, then the shipment description code line. Date and movement helpers come from the
 * arrival/departure base.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System.Text;

  public class ShedCarrierBkdManDepPreStatusResponse : ShedCarrierArrivalDepartureStatusBase, IShedCarrierStatusResponse {
    /// <summary>
    /// Both backing fields start empty, so an unset status type or departure airport formats as
    /// blank text.
    /// </summary>
    private string m_AirportOfDeparture = string.Empty;
    private string m_StatusType = string.Empty;

    public string StatusType {
      get { return m_StatusType; }
      set { m_StatusType = value; }
    }

    public string AirportOfDeparture {
      get { return m_AirportOfDeparture; }
      set { m_AirportOfDeparture = value; }
    }

    /// <summary>
    /// The order is fixed: heading, optional movement line, shipment description. Each earlier part
    /// ends in "\r\n", so the next one starts on its own line.
    /// </summary>
    public string ReportText() {
      var reportText = new StringBuilder();

      // heading
      reportText.Append(string.Format("{0} flight {1} {2}\r\nFrom: {3}    To: {4}\r\n{5}\r\n", GetStatusTypeAction(), CarrierCode, FlightNumber, AirportOfDeparture, AirportOfArrival, PiecesAndWeightReportText()));
      AppendAnyDepartureOrArrivalInformation(reportText);
      reportText.Append(ShipmentDescriptionCodeReportText());

      return reportText.ToString();
    }

    /// <summary>
    /// Departure wins when both day-change indicators are set. No movement line is written when
    /// neither is set, even if a time is present.
    /// </summary>
    private void AppendAnyDepartureOrArrivalInformation(StringBuilder reportText) {
      if (!string.IsNullOrEmpty(DepartureDayChangeIndicator))
        AppendAdjustmentInformation(reportText, DepartureTimeTypeIndicator, DepartureDayChangeIndicator, DepartureTime, "departure");
      else if (!string.IsNullOrEmpty(ArrivalDayChangeIndicator))
        AppendAdjustmentInformation(reportText, ArrivalTimeTypeIndicator, ArrivalDayChangeIndicator, ArrivalTime, "arrival");
    }

    /// <summary>
    /// An unknown or null status type yields an empty string, so the heading then starts with "
    /// flight".
    /// </summary>
    private string GetStatusTypeAction() {
      var statusTypeAction = string.Empty;
      // Define the text associated with the shed / carrier response message status type and a
      // transaction that generated the message.
      //
      switch (StatusType) {
        case "BKD":
          statusTypeAction = "[BKD] Booked on";
          break;
        case "DEP":
          statusTypeAction = "[DEP] Departed on";
          break;
        case "MAN":
          statusTypeAction = "[MAN] Manifested on";
          break;
        case "PRE":
          statusTypeAction = "[PRE] Prepared for loading on";
          break;
      }

      return statusTypeAction;
    }

    /// <summary>
    /// Time is optional. For example, indicators "A" and "N", time "1430", Day "09" and Month "MAR"
    /// give "Actual departure: 10 MAR at 1430".
    /// </summary>
    private void AppendAdjustmentInformation(StringBuilder builder, string timeTypeIndicator, string dayChangeIndicator, string time, string arrivalOrDeparture) {
      if (string.IsNullOrEmpty(time)) {
        builder.Append(string.Format("{0} {1} {2}\r\n", MovementType(timeTypeIndicator, arrivalOrDeparture), AdjustedDay(dayChangeIndicator), Month));
      } else {
        builder.Append(string.Format("{0} {1} {2} at {3}\r\n", MovementType(timeTypeIndicator, arrivalOrDeparture), AdjustedDay(dayChangeIndicator), Month, time));
      }
    }
  }
}
