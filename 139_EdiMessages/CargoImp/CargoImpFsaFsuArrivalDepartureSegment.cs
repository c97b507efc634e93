/*
 * Shared base for flight movement segments: it holds the carrier, flight number, movement date,
 * arrival airport and optional departure and arrival times. It offers protected helpers that
 * derived segments combine in their own BuildLine and ParseLine. Each build helper returns one
 * piece of the line together with its slashes. Each parse helper reads from a start index and
 * returns how many characters it consumed, so the caller can advance its position. Departure and
 * arrival times share one pattern: a type letter, four digits and an optional dash with a
 * day-change letter, matched at the very start of the remaining text.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
  [Serializable]
  public class CargoImpFsaFsuArrivalDepartureSegment : CargoImpQuantityDetailSegmentBase
  {
    private string m_AirportOfArrival;
    private string m_CarrierCode;
    private string m_FlightNumber;
    private string m_DepartureTimeTypeIndicator;
    private string m_DepartureTime;
    private string m_DepartureDayChange;
    private string m_ArrivalTime;
    private string m_ArrivalTimeTypeIndicator;
    private string m_ArrivalDayChange;
    /// <summary>
    /// Created in the constructor and kept for the segment's lifetime; derived classes reach it
    /// through the DateTime property.
    /// </summary>
    private readonly CargoImpDateTime m_DateTime;

    [ValidRegex("^([A-Za-z]{3}|[A-Za-z]{5})$", true)]
    public string AirportOfArrival
    {
      get { return m_AirportOfArrival; }
      set { m_AirportOfArrival = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    [ValidRegex("^[0-9A-Za-z]{2,3}$", true)]
    public string CarrierCode
    {
      get { return m_CarrierCode; }
      set { m_CarrierCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    [ValidRegex("^([0-9]{3}|[0-9]{3}[A-Z]|[0-9]{4}|[0-9]{4}[A-Z])$", true)]
    public string FlightNumber
    {
      get { return m_FlightNumber; }
      set { m_FlightNumber = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    [ValidRegex("^[A-Z]?$", true)]
    public string DepartureTimeTypeIndicator
    {
      get { return m_DepartureTimeTypeIndicator; }
      set { m_DepartureTimeTypeIndicator = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    [ValidRegex("^([0-1][0-9]|[0-2][0-3])[0-5][0-9]$", true)]
    public string DepartureTime
    {
      get { return m_DepartureTime; }
      set { m_DepartureTime = value; }
    }

    [ValidRegex("^[A-Z]?$", true)]
    public string DepartureDayChange
    {
      get { return m_DepartureDayChange; }
      set { m_DepartureDayChange = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    [ValidRegex("^([0-1][0-9]|[0-2][0-3])[0-5][0-9]$", true)]
    public string ArrivalTime
    {
      get { return m_ArrivalTime; }
      set { m_ArrivalTime = value; }
    }

    [ValidRegex("^[A-Z]?$", true)]
    public string ArrivalTimeTypeIndicator
    {
      get { return m_ArrivalTimeTypeIndicator; }
      set { m_ArrivalTimeTypeIndicator = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    [ValidRegex("^[A-Z]?$", true)]
    public string ArrivalDayChange
    {
      get { return m_ArrivalDayChange; }
      set { m_ArrivalDayChange = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    public CargoImpDateTime DateTime
    {
      get { return m_DateTime; }
    }

    internal CargoImpFsaFsuArrivalDepartureSegment()
    {
      m_DateTime = new CargoImpDateTime();
    }

    /// <summary>
    /// Returns 0 and leaves the arrival fields unchanged when the text does not start with a time
    /// element.
    /// </summary>
    protected virtual int ParseArrival(string testElement)
    {
      var arrivalFound = 0;
      Match arrivalMatch = ParseArrivalDepartureMatch(testElement);
      if (arrivalMatch.Success && arrivalMatch.Index == 0)
      {
        // For a match such as "A1234-B", the indicator is "A" and the time is "1234". Because the
        // length 7 exceeds 5, the day change is "B", at index 6.
        m_ArrivalTimeTypeIndicator = arrivalMatch.ToString().Substring(0, 1);
        m_ArrivalTime = arrivalMatch.ToString().Substring(1, 4);
        arrivalFound = arrivalMatch.Length;
        if (arrivalFound > 5)
        {
          m_ArrivalDayChange = arrivalMatch.ToString().Substring(6, 1);
        }
      }
      return arrivalFound;
    }

    /// <summary>
    /// Uses the same layout as ParseArrival but fills the departure fields.
    /// </summary>
    protected virtual int ParseDeparture(string testElement)
    {
      var departureFound = 0;
      Match departureMatch = ParseArrivalDepartureMatch(testElement);
      if (departureMatch.Success && departureMatch.Index == 0)
      {
        m_DepartureTimeTypeIndicator = departureMatch.ToString().Substring(0, 1);
        m_DepartureTime = departureMatch.ToString().Substring(1, 4);
        departureFound = departureMatch.Length;
        if (departureFound > 5)
        {
          m_DepartureDayChange = departureMatch.ToString().Substring(6, 1);
        }
      }
      return departureFound;
    }

    private static Match ParseArrivalDepartureMatch(string testElement)
    {
      // Only the first seven characters are searched, which is the longest form of the element, so
      // a later time element cannot be picked up. Callers also require the match to start at index
      // 0.
      var checkMatch = new Regex("[A-Z][0-9]{4}([-][A-Z])?");
      int searchLength = 7;
      if (testElement.Length < 7)
      {
        searchLength = testElement.Length;
      }
      return checkMatch.Match(testElement, 0, searchLength);
    }

    protected string BuildMovementDetail()
    {
      var line = new StringBuilder();
      // The flight number is written only together with a carrier code; without one, the piece
      // starts directly with the slash before the date.
      if (CarrierCode != null)
      {
        line.Append(CarrierCode);
        line.Append(FlightNumber);
      }
      line.Append("/");
      line.Append(DateTime.BuildDate());
      line.Append("/");
      return line.ToString();
    }

    protected string BuildDepartureDetail()
    {
      var line = new StringBuilder();
      // Nothing is written when no departure time is set, so an indicator or day change never
      // appears on its own.
      if (! String.IsNullOrEmpty(DepartureTime))
      {
        line.Append("/");
        line.Append(DepartureTimeTypeIndicator);
        line.Append(DepartureTime);
        if (! String.IsNullOrEmpty(DepartureDayChange))
        {
          line.Append("-");
          line.Append(DepartureDayChange);
        }
      }
      return line.ToString();
    }

    protected string BuildArrivalDetail()
    {
      var line = new StringBuilder();
      if (! String.IsNullOrEmpty(ArrivalTime))
      {
        // With no departure time, an extra slash keeps an empty departure slot so that the arrival
        // stays the second element. ParseArrivalDeparture skips one character after the departure
        // whether or not a departure was found.
        if (String.IsNullOrEmpty(DepartureTime))
        {
          line.Append("/");
        }
        line.Append("/");
        line.Append(ArrivalTimeTypeIndicator);
        line.Append(ArrivalTime);
        if (! String.IsNullOrEmpty(ArrivalDayChange))
        {
          line.Append("-");
          line.Append(ArrivalDayChange);
        }
      }
      return line.ToString();
    }

    protected int ParseMovementDetail(string lineToParse, int startPosition)
    {
      if (lineToParse == null)
      {
        throw new ArgumentException(EdiMessages.Properties.Resources.ArgumentLineToParseCannotBeNull, "lineToParse");
      }
      var position = startPosition;
      // Reads a two-character carrier code, then the flight number, whose length decides where the
      // slash and the date begin.
      m_CarrierCode = lineToParse.Substring(position, 2);
      position += 2;
      m_FlightNumber = CargoImpHelperFunctions.ParseFlightNumber(lineToParse, position);
      position = position + m_FlightNumber.Length + 1;
      // The +1 steps over the slash after the date, so the returned count covers the carrier,
      // flight number, date and both slashes that follow them.
      position = position + DateTime.ParseDate(lineToParse, position) + 1;

      return position - startPosition;
    }

    /// <summary>
    /// Works like ParseMovementDetail, except that the date may carry a time.
    /// </summary>
    protected int ParseMovementDetailOptionalTime(string lineToParse, int startPosition)
    {
      if (lineToParse == null)
      {
        throw new ArgumentException(EdiMessages.Properties.Resources.ArgumentShouldNotBeNull, "lineToParse");
      }
      var position = startPosition;
      m_CarrierCode = lineToParse.Substring(position, 2);
      position += 2;
      m_FlightNumber = CargoImpHelperFunctions.ParseFlightNumber(lineToParse, position);
      position = position + m_FlightNumber.Length + 1;
      position = position + DateTime.ParseDateWithOptionalTime(lineToParse, position) + 1;

      return position - startPosition;
    }

    protected int ParseArrivalDeparture(string lineToParse, int startPosition)
    {
      if (lineToParse == null)
      {
        throw new ArgumentException(EdiMessages.Properties.Resources.ArgumentLineToParseCannotBeNull, "lineToParse");
      }
      var position = startPosition;
      // Returns 0 when nothing follows the start. Otherwise the departure attempt is followed by a
      // one-character skip for its separator, and the arrival is tried only if text remains.
      if (lineToParse.Length > position)
      {
        position = position + ParseDeparture(lineToParse.Substring(position)) + 1;
        if (lineToParse.Length > position)
        {
          position += ParseArrival(lineToParse.Substring(position));
        }
      }
      return position - startPosition;
    }
  }
}
