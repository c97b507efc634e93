namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;
  using System.Globalization;

  using CYRETIX.Sequoia.Common;

  /// <summary>
  /// Base class for RFF UCR segments
  /// </summary>
  [Serializable]
  public class UkcinvRffUcrBaseSegment : AbstractSegmentBase
  {
    private string m_Ucr;
    private string m_PartNumber;

    /// <summary>
    /// Gets or sets the UCR
    /// <para>Validation Rule: Free Text</para>
    /// <para>Type: String[1-35]</para>
    /// </summary>
    [ValidRegex(@"^[0-9A-Za-z\-%&.,:;'\*\+() <=>\?!/]{1,35}$", true)]
    public string Ucr
    {
      get
      {
        return m_Ucr;
      }

      set
      {
        m_Ucr = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    /// Gets or sets the Part Number
    /// <para>Validation Rule: Up to 3 digits optionally followed by a letter</para>
    /// </summary>
    [ValidRegex(@"^[0-9]{0,3}[A-Za-z]?$", true)]
    public string PartNumber
    {
      get
      {
        return m_PartNumber;
      }

      set
      {
        m_PartNumber = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvRffUcrBaseSegment(IEdiCharacterSet characterSet)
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
      string[] rffSplit = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
      string[] rffElement = EdiSplitter.SplitElementMinimum(rffSplit[1], CharacterSet, 2);

      m_Ucr = CharacterSet.UnescapeString(rffElement[1]);

      if (rffElement.Length >= 3)
      {
        m_PartNumber = rffElement[2];
      }
    }
  }
}
