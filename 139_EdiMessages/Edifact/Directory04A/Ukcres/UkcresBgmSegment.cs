using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres
{
  /// <summary>
  /// The BGM (Beginning of Message) Element Composite from the V4 Raising & Validating Declaration Response Document.
  /// BGM+23+CERTYP+RES+700
  /// </summary>
  [Serializable]
  public class UkcresBgmSegment : AbstractSegmentBase
  {
    private string m_ReportType;

    /// <summary>
    /// Gets the message function code
    /// (EC-IR <code>C0002_0000.1</code>)
    /// </summary>
    public string ReportType { get { return m_ReportType; } }

    internal UkcresBgmSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }

    /// <summary>
    /// Implements parsing the content of this segment
    /// </summary>
    public override void ParseSegment(string segment)
    {
      #region Guard against invalid or missing segment data

      if (string.IsNullOrEmpty(segment))
      {
        throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
      }

      var elements = EdiSplitter.SplitSegment(segment, CharacterSet);
      if ((elements[0].Trim() == "BGM") && (elements.Length == 4))
      {
        var subElements = EdiSplitter.SplitElementExact(elements[1], CharacterSet, 4);
        m_ReportType = subElements[3].Trim();
      }
      else
      {
        throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
      }

      #endregion
    }
  }
}
