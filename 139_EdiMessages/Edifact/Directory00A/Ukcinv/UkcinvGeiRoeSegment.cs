namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;
  using System.Globalization;

  using CYRETIX.Sequoia.Common;

  /// <summary>
  /// GEI ROE segment class
  /// </summary>
  [Serializable]
  public class UkcinvGeiRoeSegment : AbstractSegmentBase
  {
    private string m_RouteOfEntry;

    /// <summary>
    /// Gets or sets Route of Entry
    /// <para>Should be as per NCTS definitions, not specifically indicated though (More information)</para>
    /// <para>Required: Yes</para>
    /// <para>Type: [1]</para>
    /// </summary>
    [ValidRegex(@"^[A-Za-z0-9]{1,2}$")]
    public string RouteOfEntry
    {
      get
      {
        return m_RouteOfEntry;
      }

      set
      {
        m_RouteOfEntry = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvGeiRoeSegment(IEdiCharacterSet characterSet)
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

      m_RouteOfEntry = split[2];
    }
  }
}
