namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;
  using System.Globalization;
  using System.Resources;
  using System.Text;

  using CYRETIX.Sequoia.Common;
  using CYRETIX.Sequoia.EdiMessages.Properties;

  /// <summary>
  /// TDT transport details servment class
  /// </summary>
  [Serializable]
  public class UkcinvTdtTransportDetailsSegment : AbstractSegmentBase
  {
    #region Private Member Variables

    private string m_TransportId;
    private string m_TransportCountry;

    #endregion

    #region Public Properties

    /// <summary>
    /// Transport Mode Code
    /// <para>Validation Rule: As per CL018 normally only 1 or 4 are used for A2A</para>
    /// <para>Required: Yes</para>
    /// <para>Type: String[1]</para>
    /// </summary>
    [ValidRegex(@"^[0-9]$", true)]
    public string TransportModeCode { get; set; }
    
    /// <summary>
    /// Transport ID
    /// <para>Validation Rule: Free Text</para>
    /// <para>Required: Yes</para>
    /// <para>Type: String[1-24]</para>
    /// </summary>
    [ValidRegex(@"^[0-9A-Za-z\-%&.,:;'\*\+() <=>\?!/]{1,24}$", true)]
    public string TransportId
    {
      get { return m_TransportId; }
      set { m_TransportId = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    /// <summary>
    /// Transport Country
    /// <para>Validation Rule: Predefined data from ISO 3166</para>
    /// <para>Required: Optional</para>
    /// <para>Type: String[2]</para>
    /// </summary>
    [ValidRegex(@"^[a-zA-Z]{2}$", true)]
    public string TransportCountry
    {
      get { return m_TransportCountry; }
      set { m_TransportCountry = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    #endregion

    internal UkcinvTdtTransportDetailsSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }

    /// <summary>
    /// Build Segment
    /// </summary>
    /// <exception cref="EdiMessageException" />
    /// <exception cref="ArgumentOutOfRangeException" />
    /// <returns></returns>
    public override string BuildSegment()
    {
      PropertyValidator.Validate(this);

      StringBuilder segment = new StringBuilder();

      if (!String.IsNullOrEmpty(this.TransportModeCode) || !String.IsNullOrEmpty(this.TransportId) ||
           !String.IsNullOrEmpty(this.TransportCountry))
      {
        segment.Append(EdiMessage.StandardSegment.Transport);
        segment.Append(CharacterSet.IS3);
        segment.Append("13");
        segment.Append(CharacterSet.IS3);
        segment.Append(String.Empty);
        segment.Append(CharacterSet.IS3);
        segment.Append(this.TransportModeCode);          // As per TDT
        segment.Append(CharacterSet.IS3);
        segment.Append(String.Empty);
        segment.Append(CharacterSet.IS3);
        segment.Append(String.Empty);
        segment.Append(CharacterSet.IS3);
        segment.Append(String.Empty);
        segment.Append(CharacterSet.IS3);
        segment.Append(String.Empty);
        segment.Append(CharacterSet.IS3);
        segment.Append(String.Empty);
        segment.Append(CharacterSet.IS1);
        segment.Append(String.Empty);
        segment.Append(CharacterSet.IS1);
        segment.Append(String.Empty);
        segment.Append(CharacterSet.IS1);
        segment.Append(CharacterSet.EscapeString(this.TransportId));
        if (!String.IsNullOrEmpty(this.TransportCountry))
        {
          segment.Append(CharacterSet.IS1);
          segment.Append(this.TransportCountry);
        }
        segment.Append(CharacterSet.IS4);
      }

      return segment.ToString();
    }
  }
}
