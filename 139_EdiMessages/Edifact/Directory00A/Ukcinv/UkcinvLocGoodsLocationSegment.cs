namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;
  using System.Globalization;
  using System.Text;

  using CYRETIX.Sequoia.Common;

  /// <summary>
  /// LOC segment class
  /// </summary>
  [Serializable]
  public class UkcinvLocGoodsLocationSegment : AbstractSegmentBase
  {
    #region Private Member Variables

    private string m_GoodsLocationCode;
    private string m_ShedCode;

    #endregion

    #region Public Properties

    /// <summary>
    /// Goods location qualifier
    /// <para>Validation Rule: Data from CL012</para>
    /// <para>Required: No</para>
    /// <para>Type: String[3]</para>
    /// </summary>
    [ValidRegex(@"^[A-Za-z]{3}$", true)]
    public string GoodsLocationCode
    {
      get { return m_GoodsLocationCode; }
      set { m_GoodsLocationCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    /// <summary>
    /// Shed Code - from CL118
    /// <para>Validation Rule: Data from CL118</para>
    /// <para>Required: No</para>
    /// <para>Type: String[3] / [4]</para>
    /// </summary>
    [ValidRegex(@"^[A-Za-z0-9]{3}$", true)]
    public string ShedCode
    {
      get { return m_ShedCode; }
      set { m_ShedCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
    }

    #endregion

    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvLocGoodsLocationSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }

    /// <summary>
    ///   Retrieve Segment
    /// </summary>
    /// <returns>Segment string</returns>
    public override string BuildSegment()
    {
      PropertyValidator.Validate(this);

      StringBuilder segment = new StringBuilder();

      if (!String.IsNullOrEmpty(GoodsLocationCode) || !String.IsNullOrEmpty(ShedCode))
      {
        segment.Append(EdiMessage.StandardSegment.Location);
        segment.Append(CharacterSet.IS3);
        segment.Append("14");                         // CONSIGNMENT LOCATION CODE
        segment.Append(CharacterSet.IS3);
        segment.Append(GoodsLocationCode);
        segment.Append(CharacterSet.IS1);
        segment.Append("156");                        // SHED CODE
        segment.Append(CharacterSet.IS1);
        segment.Append("109");                        // SOURCE - INLAND CLEARANCE SERVER
        segment.Append(CharacterSet.IS1);
        segment.Append(ShedCode);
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
      string[] segmentSplit = EdiSplitter.SplitSegment(segment, CharacterSet);

      if (segmentSplit.Length == 3)
      {
        string[] locElement = EdiSplitter.SplitElement(segmentSplit[2], CharacterSet);
        if (locElement.Length > 0)
        {
          GoodsLocationCode = locElement[0];
        }

        if (locElement.Length > 3)
        {
          ShedCode = locElement[3];
        }
      }
    }
  }
}
