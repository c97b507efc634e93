/*
 * Builds and parses a date-and-airport segment whose three-character type code is supplied by its
 * creator. The code is followed by the date, the airport, the quantity detail and an optional
 * free-text detail. BuildLine validates the attributed properties, the date and the weight detail,
 * then appends the parts in that order. ParseLine walks the same layout by position and relies on
 * the date and pieces-and-weight parsers to report how many characters they consumed.
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
  [Serializable]
  public class CargoImpFsaFsuAirportAndDetailSegment : CargoImpQuantityDetailSegmentBase
  {
    private string m_AirportCode;
    private string m_Detail;
    /// <summary>
    /// Created once in the constructor and never replaced; callers fill its day, month and optional
    /// time in place through the DateTime property.
    /// </summary>
    private readonly CargoImpDateTime m_DateTime;
    private readonly string m_SegmentType;

    [ValidRegex("^([A-Za-z]{3}|[A-Za-z]{5})$", true)]
    public string AirportCode
    {
      get { return m_AirportCode; }
      set { m_AirportCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    [ValidRegex("^[0-9A-Za-z.\\- ]*$", true)]
    [ValidStringLength(1, 35, true)]
    public string Detail
    {
      get { return m_Detail; }
      set { m_Detail = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    public CargoImpDateTime DateTime
    {
      get { return m_DateTime; }
    }
    
    internal CargoImpFsaFsuAirportAndDetailSegment(string segmentType)
    {
      m_DateTime = new CargoImpDateTime();
      m_SegmentType = segmentType;
    }

    private void ValidateMandatoryFieldsExist()
    {
      PropertyValidator.Validate(this);

      PropertyValidator.Validate(m_DateTime);
      PropertyValidator.Validate(m_WeightDetail);
      // Day and month are the only required date parts here; the time stays optional.
      if (String.IsNullOrEmpty(m_DateTime.Day) || String.IsNullOrEmpty(m_DateTime.Month))
      {
        throw new EdiMessageException(EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
      }
    }

    public override string BuildLine()
    {
      var line = new StringBuilder();
      ValidateMandatoryFieldsExist();
      line.Append(m_SegmentType);
      line.Append("/");
      line.Append(DateTime.BuildDateWithOptionalTime());
      line.Append("/");
      line.Append(AirportCode);
      line.Append(BuildQuantityDetail());
      if (! String.IsNullOrEmpty(Detail))
      {
        line.Append("/");
        line.Append(Detail);
      }
      return line.ToString();
    }

    public override void ParseLine(string lineToParse)
    {
      if (lineToParse == null)
      {
        throw new ArgumentException(EdiMessages.Properties.Resources.ArgumentShouldNotBeNull, "lineToParse");
      }
      // Parsing starts after the type code and its slash, at index 4. The date parser returns its
      // length, and the following increment skips the slash before the airport.
      var position = 4 + DateTime.ParseDateWithOptionalTime(lineToParse, 4);
      position++;
      // Only a three-letter airport is read. It is assigned to the field directly, so the setter's
      // uppercasing is not applied.
      m_AirportCode = lineToParse.Substring(position, 3);
      position = position + 4 + ParsePiecesAndWeight(lineToParse, position + 4);
      position++;
      // After the airport, its slash and the quantity detail, a detail follows only if the
      // character just before position is a slash; the rest of the line is then taken and trimmed.
      if (lineToParse.Length >= position && lineToParse.Substring(position - 1, 1) == "/")
      {
        m_Detail = lineToParse.Substring(position).Trim();
      }
    }
  }
}
