namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;
  using System.Globalization;

  using CYRETIX.Sequoia.Common;

  /// <summary>
  /// GEI master open segment class.  QUASALIX call this the Open Indicator.  This indicates if the
  /// Master UCR is still open or closed.
  /// </summary>
  [Serializable]
  public class UkcinvGeiMasterOpenIndicatorSegment : AbstractSegmentBase
  {
    private string m_MasterOpenIndictator;

    /// <summary>
    /// Gets or sets Master Open Indicator.  This indicates if the Master UCR is open or closed.
    /// <para>Validation Rule: Y or N</para>
    /// <para>Required: Yes</para>
    /// <para>Type: [1]</para>
    /// </summary>
    [ValidRegex(@"^Y$|^N$|^y$|^n$")]
    public string MasterOpenIndicator
    {
      get
      {
        return m_MasterOpenIndictator;
      }

      set
      {
        m_MasterOpenIndictator = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvGeiMasterOpenIndicatorSegment(IEdiCharacterSet characterSet)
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

      m_MasterOpenIndictator = split[2];
    }
  }
}
