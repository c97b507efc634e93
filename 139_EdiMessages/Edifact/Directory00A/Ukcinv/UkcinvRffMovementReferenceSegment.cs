namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;
  using System.Globalization;
  using System.Resources;
  using System.Text;

  using CYRETIX.Sequoia.Common;
  using CYRETIX.Sequoia.EdiMessages.Properties;

  /// <summary>
  /// RFF movement reference segment class
  /// </summary>
  [Serializable]
  public class UkcinvRffMovementReferenceSegment : AbstractSegmentBase
  {
    #region Member Variables

    private string m_MovementReference;

    #endregion

    #region Public Properties

    /// <summary>
    /// Movement reference
    /// <para>Validation Rule: Free Text</para>
    /// <para>Required: YES</para>
    /// <para>Type: String 25 alphanumeric</para>
    /// </summary>
    [ValidRegex(@"^[0-9A-Za-z\-%&.,:;'\*\+() <=>\?!/]{1,25}$", true)]
    public string MovementReference
    {
      get { return m_MovementReference; }
      set { m_MovementReference = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    #endregion

    internal UkcinvRffMovementReferenceSegment(IEdiCharacterSet characterSet)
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

      if (!String.IsNullOrEmpty(MovementReference))
      {
        segment.Append(EdiMessage.StandardSegment.Reference);
        segment.Append(CharacterSet.IS3);
        segment.Append("RENSAVIA");   // Originators reference number 
        segment.Append(CharacterSet.IS1);
        segment.Append(CharacterSet.EscapeString(MovementReference));
        segment.Append(CharacterSet.IS4);
      }

      return segment.ToString();
    }

    /// <summary>
    /// Parse a segment
    /// </summary>
    /// <param name="segment">Segment information</param>
    /// <exception cref="CYRETIX.Sequoia.Edi.Edifact.EdiSplitterException">Segment does not match schema required</exception>
    public override void ParseSegment(string segment)
    {
      string[] rffSplit = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
      string[] rffElement = EdiSplitter.SplitElementExact(rffSplit[1], CharacterSet, 2);

      m_MovementReference = rffElement[1];
    }
  }
}
