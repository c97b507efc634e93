namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;
  using System.Globalization;

  using CYRETIX.Sequoia.Common;

  /// <summary>
  /// GEI SOE segment class
  /// </summary>
  [Serializable]
  public class UkcinvGeiSoeSegment : AbstractSegmentBase
  {
    private string m_StatusOfEntry;

    /// <summary>
    /// Gets or sets Status of Entry
    /// <para>Required: Yes</para>
    /// <para>Type: [1]</para>
    /// </summary>
    [ValidRegex(@"^[A-Za-z0-9]$")]
    public string StatusOfEntry
    {
      get
      {
        return m_StatusOfEntry;
      }

      set
      {
        m_StatusOfEntry = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvGeiSoeSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }

    /// <summary>
    /// Parse a segment
    /// </summary>
    /// <param name="segment">Segment Information</param>
    /// <exception cref="CYRETIX.Sequoia.Edi.Edifact.EdiSplitterException">Segment does not match schema required</exception>
    public override void ParseSegment(string segment)
    {
      string[] split = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);

      m_StatusOfEntry = split[2];
    }
  }
}
