namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;
  using System.Globalization;

  using CYRETIX.Sequoia.Common;
  using CYRETIX.Sequoia.EdiMessages.Properties;

  /// <summary>
  /// GEI ICS segment class
  /// </summary>
  [Serializable]
  public class UkcinvGeiIcsSegment : AbstractSegmentBase
  {
    private string m_Ics;

    /// <summary>
    /// Gets or sets Current Status of the Declaration as CL099
    /// <para>Required: Yes</para>
    /// <para>Type: [2]</para>
    /// </summary>
    public string Ics
    {
      get
      {
        return m_Ics;
      }

      set
      {
        if (value == null)
        {
          m_Ics = null;
          return;
        }

        RegexLibrary.AssertValid(
          @"^[A-Za-z0-9][A-Za-z0-9]$",
          value,
          String.Format(
            CultureInfo.InvariantCulture, 
            Resources.XCannotAssignedToPropertyY, 
            value,
            "UkcinvGeiIcsSegment.Ics"));

        m_Ics = value.ToUpper(CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvGeiIcsSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }

    /// <summary>
    /// Parse a segment
    /// </summary>
    /// <param name="segment">Segment information</param>
    /// <exception cref="CYRETIX.Sequoia.Edi.Edifact.EdiSplitterException">Segment does not match schema required</exception>
    public override void ParseSegment(string segment)
    {
      string[] split = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);

      m_Ics = split[2];
    }
  }
}
