/*
 * Represents the customs-cleared segment: a date with optional time, an airport of clearance and a
 * quantity, written after the "CCD" code. Building checks the attributed properties, the date and
 * the weight detail, and requires a day and a month. Parsing walks the same fields by position.
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
  [Serializable]
  public class CargoImpFsaFsuCcdCustomsClearedSegment : CargoImpQuantityDetailSegmentBase
  {
    private string m_AirportOfClearance;
    /// <summary>
    /// Created in the constructor and exposed read-only, so callers fill its parts in place.
    /// </summary>
    private readonly CargoImpDateTime m_DateTime;

    [ValidRegex("^([A-Za-z]{3}|[A-Za-z]{5})$")]
    public string AirportOfClearance
    {
      get { return m_AirportOfClearance; }
      set { m_AirportOfClearance = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    public CargoImpDateTime DateTime
    {
      get { return m_DateTime; }
    }

    internal CargoImpFsaFsuCcdCustomsClearedSegment()
    {
      m_DateTime = new CargoImpDateTime();
    }

    private void ValidateMandatoryFieldsExist()
    {
      PropertyValidator.Validate(this);

      PropertyValidator.Validate(m_DateTime);
      PropertyValidator.Validate(m_WeightDetail);
      var mandatoryFieldsExist = !(String.IsNullOrEmpty(DateTime.Day) || String.IsNullOrEmpty(DateTime.Month));
      //CCD, optional, if exists then both fields must exist
      if (mandatoryFieldsExist && (!String.IsNullOrEmpty(WeightDetail.WeightCode) || !String.IsNullOrEmpty(WeightDetail.Weight)))
      {
        // Weight and weight code must be given together or not at all.
        mandatoryFieldsExist = !String.IsNullOrEmpty(WeightDetail.Weight) && !String.IsNullOrEmpty(WeightDetail.WeightCode);
      }
      if (! mandatoryFieldsExist)
      {
        throw new EdiMessageException(EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
      }
    }

    public override void ParseLine(string lineToParse)
    {
      if (lineToParse == null)
      {
        throw new ArgumentException(EdiMessages.Properties.Resources.ArgumentShouldNotBeNull, "lineToParse");
      }
      var position = 4;
      // Starts after "CCD/"; the +1 steps over the slash after the date.
      position = position + DateTime.ParseDateWithOptionalTime(lineToParse, position) + 1;
      m_AirportOfClearance = lineToParse.Substring(position, 3);
      // Skips the three-letter airport and its slash before the pieces and weight.
      position += 4;
      position += ParsePiecesAndWeight(lineToParse, position);
    }

    public override string BuildLine()
    {
      var line = new StringBuilder();
      ValidateMandatoryFieldsExist();
      line.Append("CCD");
      line.Append("/");
      line.Append(DateTime.BuildDateWithOptionalTime());
      line.Append("/");
      line.Append(AirportOfClearance);
      line.Append("/");
      // Writes the shipment description code, the piece count and the weight directly after a
      // slash, rather than calling BuildQuantityDetail.
      line.Append(ShipmentDescriptionCode);
      line.Append(NumberOfPieces);
      line.Append(WeightDetail.BuildWeight());
      return line.ToString();
    }
  }
}
