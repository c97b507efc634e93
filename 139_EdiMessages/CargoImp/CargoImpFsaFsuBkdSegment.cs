/*
 * Represents the booked-flight segment: it adds a departure airport, a volume and a density group
 * to the shared movement fields and writes them after the "BKD" code. Building validates the
 * attributes and the paired optional fields, then joins the movement detail, both airports, the
 * quantity detail and the departure and arrival times. Parsing reads the same order by position
 * and treats anything after the times as the volume and density group.
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
  [Serializable]
  public class CargoImpFsaFsuBkdBookedSegment : CargoImpFsaFsuArrivalDepartureSegment
  {
    private string m_AirportOfDeparture;
    private string m_VolumeCode;
    private string m_VolumeAmount;
    private string m_DensityGroup;
    
    [ValidRegex("^([A-Za-z]{3}|[A-Za-z]{5})$")]
    public string AirportOfDeparture
    {
      get { return m_AirportOfDeparture; }
      set { m_AirportOfDeparture = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    public string VolumeCode
    {
      get { return m_VolumeCode; }
      set { m_VolumeCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    public string VolumeAmount
    {
      get { return m_VolumeAmount; }
      set { m_VolumeAmount = value; }
    }

    public string DensityGroup
    {
      get { return m_DensityGroup; }
      set { m_DensityGroup = value; }
    }

    internal CargoImpFsaFsuBkdBookedSegment()
    {
    }

    private void ValidateMandatoryFieldsExist()
    {
      PropertyValidator.Validate(this);

      PropertyValidator.Validate(DateTime);
      PropertyValidator.Validate(m_WeightDetail);
      // Carrier, flight number, day, month and departure airport are required. Each optional pair
      // below is accepted only when both of its members are set or both are empty.
      var mandatoryFieldsExist = !(String.IsNullOrEmpty(CarrierCode) || String.IsNullOrEmpty(FlightNumber) || String.IsNullOrEmpty(DateTime.Day) || String.IsNullOrEmpty(DateTime.Month) || String.IsNullOrEmpty(AirportOfDeparture));
      //AWB, optional, if exists then both fields must exist
      if (mandatoryFieldsExist && (!String.IsNullOrEmpty(WeightDetail.WeightCode) || !String.IsNullOrEmpty(WeightDetail.Weight)))
      {
        mandatoryFieldsExist = !String.IsNullOrEmpty(WeightDetail.Weight) && !String.IsNullOrEmpty(WeightDetail.WeightCode);
      }
      //Departure, optional, if exists then both fields must exist
      if (mandatoryFieldsExist && (!String.IsNullOrEmpty(DepartureTimeTypeIndicator) || !String.IsNullOrEmpty(DepartureTime)))
      {
        mandatoryFieldsExist = !String.IsNullOrEmpty(DepartureTimeTypeIndicator) && !String.IsNullOrEmpty(DepartureTime);
      }
      //Arrival, optional, if exists then both fields must exist
      if (mandatoryFieldsExist && (!String.IsNullOrEmpty(ArrivalTimeTypeIndicator) || !String.IsNullOrEmpty(ArrivalTime)))
      {
        mandatoryFieldsExist = !String.IsNullOrEmpty(ArrivalTimeTypeIndicator) && !String.IsNullOrEmpty(ArrivalTime);
      }
      if (! mandatoryFieldsExist)
      {
        throw new EdiMessageException(EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
      }
    }

    public override string BuildLine()
    {
      var line = new StringBuilder();
      ValidateMandatoryFieldsExist();
      line.Append("BKD");
      line.Append("/");
      line.Append(BuildMovementDetail());
      // The two airport codes are written back to back, with no slash between them.
      line.Append(AirportOfDeparture);
      line.Append(AirportOfArrival);
      line.Append(BuildQuantityDetail());
      line.Append(BuildDepartureDetail());
      line.Append(BuildArrivalDetail());
      return line.ToString();
    }

    public override void ParseLine(string lineToParse)
    {
      if (lineToParse == null)
      {
        throw new ArgumentException(EdiMessages.Properties.Resources.ArgumentShouldNotBeNull, "lineToParse");
      }
      // Skips "BKD/" and the movement detail, whose consumed length includes its trailing slash.
      var position = 4 + ParseMovementDetail(lineToParse, 4);
      // Assigned to the field directly, so the setter's uppercasing is not applied; the arrival
      // airport below goes through its setter.
      m_AirportOfDeparture = lineToParse.Substring(position, 3);
      position += 3;
      AirportOfArrival = lineToParse.Substring(position, 3);
      // Steps over the arrival airport and the slash after it.
      position += 4;
      position = position + ParsePiecesAndWeight(lineToParse, position) + 1;
      position += ParseArrivalDeparture(lineToParse, position);
      // Anything beyond the next separator is a block holding a volume, a density group or both.
      if (lineToParse.Length > position + 1)
      {
        string volumeOrDensityGroupCodeAndAmount = lineToParse.Substring(position + 1);
        //No volume available
        if (volumeOrDensityGroupCodeAndAmount.Substring(0, 2).Equals("DG", StringComparison.InvariantCultureIgnoreCase))
        {
          DensityGroup = volumeOrDensityGroupCodeAndAmount.Substring(2);
        }
        else
        {
          VolumeCode = volumeOrDensityGroupCodeAndAmount.Substring(0, 2);
          // Otherwise the first two characters are the volume code. For "XX1.5DG7" the DG index is
          // 5, which gives density group "7" and volume amount "1.5".
          var volumeAmountFound = volumeOrDensityGroupCodeAndAmount.IndexOf("DG", StringComparison.InvariantCultureIgnoreCase);
          if (volumeAmountFound > 0)
          {
            string dgDetail = volumeOrDensityGroupCodeAndAmount.Substring(volumeAmountFound);
            DensityGroup = dgDetail.Substring(2);
            string volumeDetail = volumeOrDensityGroupCodeAndAmount.Remove(volumeAmountFound);
            VolumeAmount = volumeDetail.Substring(2);
          }
          else
          {
            // Without a density group, the volume amount is everything after the code.
            VolumeAmount = volumeOrDensityGroupCodeAndAmount.Substring(2);
          }
        }
      }
    }
  }
}
