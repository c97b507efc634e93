/*
 * Adds flight, route and arrival/departure timing fields to the shared status base. It also gives
 * subclasses two helpers that turn single-letter indicators into report text: a day shifted by a
 * day-change indicator, and a movement-type label such as "Actual arrival:".
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;

  public class ShedCarrierArrivalDepartureStatusBase : ShedCarrierStatusBase {
    public string AirportOfArrival { get; set; }
    public string CarrierCode { get; set; }
    public string FlightNumber { get; set; }
    public string DepartureTimeTypeIndicator { get; set; }
    public string DepartureTime { get; set; }
    public string DepartureDayChangeIndicator { get; set; }
    public string ArrivalTime { get; set; }
    public string ArrivalTimeTypeIndicator { get; set; }
    public string ArrivalDayChangeIndicator { get; set; }

    /// <summary>
    /// Parses Day as an integer and shifts it by the indicator, so Day "05" with "N" gives 6 and
    /// with "P" gives 4. Any other indicator, including null or empty, returns the day unchanged. A
    /// non-numeric Day makes Convert throw.
    /// </summary>
    protected int AdjustedDay(string dayChangeIndicator) {
      var originalDay = Convert.ToInt32(Day);
      switch (dayChangeIndicator) {
        // as defined in the shedcarrier message intergration spec
        //
        // P = Previous day
        // N = Next day
        // S = Two days later
        // T = Three days later
        //
        case "P":
          return originalDay - 1;
        case "N":
          return originalDay + 1;
        case "S":
          return originalDay + 2;
        case "T":
          return originalDay + 3;
      }

      return originalDay;
    }

    /// <summary>
    /// Builds a label from the time-type letter and the lower-cased direction, so ("E",
    /// "departure") gives "Estimated departure:". Unknown letters give the bracketed placeholder.
    /// arrivalOrDeparture must not be null, since ToLower is called on it.
    /// </summary>
    protected static string MovementType(string timeTypeIndicator, string arrivalOrDeparture) {
      string type;
      switch (timeTypeIndicator) {
        case "S":
          type = "Scheduled";
          break;

        case "E":
          type = "Estimated";
          break;

        case "A":
          type = "Actual";
          break;

        default:
          type = "[Unspecified Movement Type]";
          break;
      }

      return string.Format("{0} {1}:", type, arrivalOrDeparture.ToLower());
    }
  }
}
