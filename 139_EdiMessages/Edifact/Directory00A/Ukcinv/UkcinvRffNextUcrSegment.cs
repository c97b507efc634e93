namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;

  /// <summary>
  /// ACD UCR segment class
  /// </summary>
  [Serializable]
  public class UkcinvRffNextUcrSegment : UkcinvRffUcrBaseSegment
  {
    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvRffNextUcrSegment(IEdiCharacterSet characterSet)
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
      string[] rffElement = EdiSplitter.SplitElementExact(rffSplit[1], CharacterSet, 3);

      this.Ucr = rffElement[1];
      this.PartNumber = rffElement[2];
    }
  }
}
