/*
 * Represents the booking reference segment, which names the requester either by an office message
 * address or by a participant identification, with an optional booking file reference. ParseLine
 * splits the text after "REF/" on slashes and fills the fields by element index. BuildLine
 * validates first, which also sets the two flags the Get helpers read. It then writes the office
 * address, the booking reference and the participant details in that order.
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
  [Serializable]
  public class CargoImpRefBookingReferenceSegment : ICargoImpSegment
  {
    private string m_AirportOrCityCode;
    private string m_OfficeFunctionDesignator;
    private string m_CompanyDesignator;
    private string m_BookingFileReference;
    private string m_ParticipantIdentifier;
    private string m_ParticipantCode;
    private string m_ParticipantAirportOrCityCode;
    /// <summary>
    /// Set only by CheckRequestingOfficeMessageAddressExists; the build helpers read it, so they
    /// depend on validation having run first.
    /// </summary>
    private bool m_RequestingOfficeMessageAddress;
    private bool m_RequestingParticipantIdentification;

    [ValidRegex("^([A-Za-z]{3}|[A-Za-z]{5})$", true)]
    public string AirportOrCityCode
    {
      get { return m_AirportOrCityCode; }
      set { m_AirportOrCityCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    [ValidRegex("^[a-zA-Z]{2}$", true)]
    public string OfficeFunctionDesignator
    {
      get { return m_OfficeFunctionDesignator; }
      set { m_OfficeFunctionDesignator = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    [ValidRegex("^[A-Za-z0-9][A-Za-z0-9]$", true)]
    public string CompanyDesignator
    {
      get { return m_CompanyDesignator; }
      set { m_CompanyDesignator = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    [ValidRegex("^[0-9A-Za-z.\\- ]*$", true)]
    [ValidStringLength(1, 15, true)]
    public string BookingFileReference
    {
      get { return m_BookingFileReference; }
      set { m_BookingFileReference = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    [ValidRegex("^[A-Za-z0-9]{3}$", true)]
    public string ParticipantIdentifier
    {
      get { return m_ParticipantIdentifier; }
      set { m_ParticipantIdentifier = value; }
    }

    [ValidRegex("^[a-zA-Z0-9]*$", true)]
    [ValidStringLength(1, 17, true)]
    public string ParticipantCode
    {
      get { return m_ParticipantCode; }
      set { m_ParticipantCode = value; }
    }

    [ValidRegex("^([A-Za-z]{3}|[A-Za-z]{5})$", true)]
    public string ParticipantAirportOrCityCode
    {
      get { return m_ParticipantAirportOrCityCode; }
      set { m_ParticipantAirportOrCityCode = value; }
    }

    internal CargoImpRefBookingReferenceSegment()
    {
    }

    private bool CheckRequestingOfficeMessageAddressExists()
    {
      // True only when the airport or city, the office function and the company designator are all
      // non-empty.
      m_RequestingOfficeMessageAddress = !String.IsNullOrEmpty(m_AirportOrCityCode) && !String.IsNullOrEmpty(m_OfficeFunctionDesignator) && !String.IsNullOrEmpty(m_CompanyDesignator);
      return m_RequestingOfficeMessageAddress;
    }

    private bool CheckRequestingParticipantIdentificationExists()
    {
      m_RequestingParticipantIdentification = !String.IsNullOrEmpty(m_ParticipantIdentifier) && !String.IsNullOrEmpty(m_ParticipantCode) && !String.IsNullOrEmpty(m_ParticipantAirportOrCityCode);
      return m_RequestingParticipantIdentification;
    }
    
    private void ValidateMandatoryFieldsExist()
    {
      PropertyValidator.Validate(this);
      CheckRequestingOfficeMessageAddressExists();
      CheckRequestingParticipantIdentificationExists();
      // Exactly one of the two requester forms must be complete. Having both or neither raises the
      // exception, and a partly filled form counts as absent.
      if (!((!m_RequestingOfficeMessageAddress && m_RequestingParticipantIdentification) || (m_RequestingOfficeMessageAddress && !m_RequestingParticipantIdentification)))
      {
        throw new EdiMessageException(EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
      }
    }

    private string GetRequestingOfficeMessageAddress()
    {
      var line = new StringBuilder();
      if (m_RequestingOfficeMessageAddress)
      {
        line.Append(m_AirportOrCityCode);
        line.Append(m_OfficeFunctionDesignator);
        line.Append(m_CompanyDesignator);
      }
      return line.ToString();
    }

    private string GetRequestingParticipantIdentification()
    {
      var line = new StringBuilder();
      if (m_RequestingParticipantIdentification)
      {
        line.Append("/");
        line.Append(m_ParticipantIdentifier);
        line.Append("/");
        line.Append(m_ParticipantCode);
        line.Append("/");
        line.Append(m_ParticipantAirportOrCityCode);
      }
      return line.ToString();
    }

    private string GetBookingFileReference()
    {
      var line = new StringBuilder();
      if (!String.IsNullOrEmpty(m_BookingFileReference))
      {
        // The slash is written whenever either requester form is set. With only a participant
        // identification the line reads "REF//B123/P01/C9/CCC", which keeps the reference in
        // element 1.
        if (m_RequestingParticipantIdentification || m_RequestingOfficeMessageAddress)
        {
          line.Append("/");
        }
        line.Append(m_BookingFileReference);
      }
      return line.ToString();
    }
    
    public void ParseLine(string lineToParse)
    {
      // Null or empty input raises the parse error rather than an argument exception.
      if (string.IsNullOrEmpty(lineToParse))
      {
        throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, EdiMessages.Properties.Resources.ErrorParsingX, "REF"));
      }
      var splitter = new[] {"/"};
      // Skips "REF/". StringSplitOptions.None keeps empty elements, so each part stays at its
      // fixed index; "/B123/P01/C9/CCC" splits into "", "B123", "P01", "C9" and "CCC".
      var elements = lineToParse.Substring(4).Split(splitter, StringSplitOptions.None);
      ParseRequestingOffice(elements);
      ParseBookingFileReference(elements);
      ParseParticipantDetails(elements);
    }

    private void ParseParticipantDetails(string[] elements)
    {
      if (elements.Length > 3)
      {
        // Participant details need exactly five elements, with the last three non-empty. Four
        // elements, or more than five, raise the parse error.
        if (elements.Length != 5 || String.IsNullOrEmpty(elements[2]) || String.IsNullOrEmpty(elements[3]) || String.IsNullOrEmpty(elements[4]))
        {
          throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, EdiMessages.Properties.Resources.ErrorParsingX, "REF"));
        }
        m_ParticipantIdentifier = elements[2];
        m_ParticipantCode = elements[3];
        m_ParticipantAirportOrCityCode = elements[4];
      }
    }

    private void ParseBookingFileReference(string[] elements)
    {
      // An empty or missing element 1 leaves the reference as it was.
      if (elements.Length > 1 && !String.IsNullOrEmpty(elements[1]))
      {
        m_BookingFileReference = elements[1];
      }
    }

    private void ParseRequestingOffice(string[] elements)
    {
      if (elements.Length != 0 && !String.IsNullOrEmpty(elements[0]))
      {
        // A non-empty first element must be exactly seven characters: three for the airport or
        // city, two for the office function and two for the company designator.
        if (elements[0].Length != 7)
        {
          throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, EdiMessages.Properties.Resources.ErrorParsingX, "REF"));
        }
        // Parsed values go to the fields directly, so the setters' uppercasing is not applied.
        m_AirportOrCityCode = elements[0].Substring(0, 3);
        m_OfficeFunctionDesignator = elements[0].Substring(3, 2);
        m_CompanyDesignator = elements[0].Substring(5, 2);
      }
    }
    public string BuildLine()
    {
      // Validation must come first, because it sets the flags that the three helpers check.
      ValidateMandatoryFieldsExist();
      var line = new StringBuilder();
      line.Append("REF");
      line.Append("/");
      line.Append(GetRequestingOfficeMessageAddress());
      line.Append(GetBookingFileReference());
      line.Append(GetRequestingParticipantIdentification());
      return line.ToString();
    }
  }
}
