namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;
  using System.Globalization;

  using CYRETIX.Sequoia.Common;

  /// <summary>
  /// Reason Qualifier segment class
  /// </summary>
  [Serializable]
  public class UkcinvGeiEntryTypeSegment : AbstractSegmentBase
  {
    private string m_EntryType;

    /// <summary>
    /// Gets or sets Entry Type
    /// <para>As per EXTYP CL098</para>
    /// <para>Required: Yes</para>
    /// <para>Type: [1]</para>
    /// </summary>
    [ValidRegex(@"^[0-9]$")]
    public string EntryType
    {
      get
      {
        return m_EntryType;
      }

      set
      {
        m_EntryType = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvGeiEntryTypeSegment(IEdiCharacterSet characterSet)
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

      m_EntryType = split[2];
    }
  }
}
