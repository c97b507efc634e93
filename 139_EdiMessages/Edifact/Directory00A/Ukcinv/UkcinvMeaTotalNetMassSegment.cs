namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;

  using CYRETIX.Sequoia.Common;

  /// <summary>
  /// MEA Total Net Mass servment class
  /// </summary>
  [Serializable]
  public class UkcinvMeaTotalNetMassSegment : AbstractSegmentBase
  {
    #region Member Variables

    private string m_TotalNetMass;

    #endregion

    #region Public Properties

    /// <summary>
    /// Total Net Mass
    /// <para>Validation Rule: As per CL020</para>
    /// <para>Required: YES</para>
    /// <para>Type: Decimal per CL020</para>
    /// </summary>
    [ValidRegex(@"^[0-9]{1,11}(\.[0-9][0-9]?[0-9]?)?$", true)]
    public string TotalNetMass
    {
      get { return m_TotalNetMass; }
      set { m_TotalNetMass = value; }
    }

    #endregion

    internal UkcinvMeaTotalNetMassSegment(IEdiCharacterSet characterSet)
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
      string[] meaSplit = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 4);
      string[] meaElement = EdiSplitter.SplitElementExact(meaSplit[3], CharacterSet, 2);

      m_TotalNetMass = meaElement[1];
    }
  }
}
