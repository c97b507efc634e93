namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;

  /// <summary>
  /// Class to build or parse the Current Master UCR segment
  /// </summary>
  [Serializable]
  public class UkcinvRffCurrentMasterUcrSegment : UkcinvRffUcrBaseSegment
  {
    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvRffCurrentMasterUcrSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }
  }
}
