namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;

  /// <summary>
  /// Reason Qualifier segment class
  /// </summary>
  [Serializable]
  public class UkcinvGeiMasterRoeSegment : UkcinvGeiRoeSegment
  {
    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvGeiMasterRoeSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }
  }
}
