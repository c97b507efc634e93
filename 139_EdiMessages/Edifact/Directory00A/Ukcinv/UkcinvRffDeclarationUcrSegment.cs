namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;

  /// <summary>
  /// Class to build or parse the Declaration UCR segment
  /// </summary>
  [Serializable]
  public class UkcinvRffDeclarationUcrSegment : UkcinvRffUcrBaseSegment
  {
    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvRffDeclarationUcrSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }
  }
}
