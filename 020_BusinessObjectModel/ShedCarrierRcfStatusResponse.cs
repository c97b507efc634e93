/*
 * Renders an RCF (arrived) status response. It gives the flight and arrival airport, then
 * pieces/weight, then at most one adjusted departure or arrival line, then the shipment
 * description code. Day shifting and movement labels come from the arrival/departure base.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System.Text;

  public class ShedCarrierRcfStatusResponse : ShedCarrierArrivalDepartureStatusBase, IShedCarrierStatusResponse {
    public string ReportText() {
      // The header ends in "\r\n" so that the optional movement line and the description line each
      // start on their own line.
      var reportText = new StringBuilder(string.Format("[RCF] Arrived on {0}\r\nAirport:  {1}\r\n{2}\r\n", GetFlightDetails(), AirportOfArrival, PiecesAndWeightReportText()));
      AppendAnyDepartureOrArrivalInformation(reportText);
      reportText.Append(ShipmentDescriptionCodeReportText());

      return reportText.ToString();
    }

    /// <summary>
    /// Joins carrier and flight with no separator, so "BA" and "0123" give "BA0123". When a carrier
    /// code is set, FlightNumber must not be null.
    /// </summary>
    private string GetFlightDetails() {
      if (!string.IsNullOrEmpty(CarrierCode)) {
        return string.Format("{0}{1}", CarrierCode.Trim(), FlightNumber.Trim());
      }

      return "Unspecified flight";
    }

    /// <summary>
    /// Departure is preferred when both day-change indicators are set. Nothing is added when
    /// neither is set.
    /// </summary>
    private void AppendAnyDepartureOrArrivalInformation(StringBuilder reportText) {
      if (!string.IsNullOrEmpty(DepartureDayChangeIndicator))
        AppendAdjustmentInformation(reportText, DepartureTimeTypeIndicator, DepartureDayChangeIndicator, DepartureTime, "departure");
      else if (!string.IsNullOrEmpty(ArrivalDayChangeIndicator))
        AppendAdjustmentInformation(reportText, ArrivalTimeTypeIndicator, ArrivalDayChangeIndicator, ArrivalTime, "arrival");
    }

    /// <summary>
    /// For example, "E", "P" and no time, with Day "12" and Month "JUN", give "Estimated arrival:
    /// 11 JUN".
    /// </summary>
    private void AppendAdjustmentInformation(StringBuilder builder, string timeTypeIndicator, string dayChangeIndicator, string time, string arrivalOrDeparture) {
      // time is not mandatory.
      if (string.IsNullOrEmpty(time)) {
        builder.Append(string.Format("{0} {1} {2}\r\n", MovementType(timeTypeIndicator, arrivalOrDeparture), AdjustedDay(dayChangeIndicator), Month));
      } else {
        builder.Append(string.Format("{0} {1} {2} at {3}\r\n", MovementType(timeTypeIndicator, arrivalOrDeparture), AdjustedDay(dayChangeIndicator), Month, time));
      }
    }
  }
}
