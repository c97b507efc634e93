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
  public class UkcinvLocGoodsLocationIncludingEpuSegment : AbstractSegmentBase
  {
    private string m_GoodsLocationCode;
    private string m_ShedCode;
    private string m_EpuNumber;
    private string m_EntryProcessingSectionId;

    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvLocGoodsLocationIncludingEpuSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }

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

    /// <summary>
    /// EPU Identifier - Unique Id of the Entry Processing Unit responsible for the goods at the specified location. From CL118
    /// <para>Validation Rule: Data from CL118</para>
    /// <para>Required: No</para>
    /// <para>Type: String[3]</para>
    /// </summary>
    [ValidRegex(@"^[0-9]{3}$", true)]
    public string EpuNumber
    {
      get { return m_EpuNumber; }
      set { m_EpuNumber = value; }
    }

    /// <summary>
    /// Entry Processing Section Identifier - Unique Id of the Entry Procssing Section, based on the EPSCode from the Consignment passed
    /// <para>Validation Rule: Data from CL118</para>
    /// <para>Required: No</para>
    /// <para>Type: String[1]</para>
    /// </summary>
    [ValidRegex(@"^[a-zA-Z]$", true)]
    public string EntryProcessingSectionId
    {
      get { return m_EntryProcessingSectionId; }
      set { m_EntryProcessingSectionId = value; }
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
        BuildMainSection(segment);
        BuildEpsSection(segment);

        segment.Append(CharacterSet.IS4);
      }

      return segment.ToString();
    }

    private void BuildMainSection(StringBuilder segment)
    {
      // FROM CONSIGNMENT
      segment.Append(EdiMessage.StandardSegment.Location);
      segment.Append(CharacterSet.IS3);
      segment.Append("14");                         // CONSIGNMENT LOCATION CODE
      segment.Append(CharacterSet.IS3);
      segment.Append(this.GoodsLocationCode);
      segment.Append(CharacterSet.IS1);
      segment.Append("156");                        // SHED CODE
      segment.Append(CharacterSet.IS1);
      segment.Append("109");                        // SOURCE - INLAND CLEARANCE SERVER
      segment.Append(CharacterSet.IS1);
      segment.Append(this.ShedCode);
      segment.Append(CharacterSet.IS3);
      segment.Append(this.EpuNumber);
      segment.Append(CharacterSet.IS1);
      segment.Append(String.Empty);
      segment.Append(CharacterSet.IS1);
      segment.Append("109");                        // SOURCE - INLAND CLEARANCE SERVER

    }

    private void BuildEpsSection(StringBuilder segment)
    {
      if (!String.IsNullOrEmpty(this.EntryProcessingSectionId))
      {
        segment.Append(CharacterSet.IS1);
        segment.Append(this.EntryProcessingSectionId);
      }
    }

    /// <summary>
    /// Parse a segment
    /// </summary>
    /// <param name="segment">Segment information</param>
    /// <exception cref="CYRETIX.Sequoia.Edi.Edifact.EdiSplitterException">Segment does not match schema required</exception>
    public override void ParseSegment(string segment)
    {
      string[] segmentSplit = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 3);

      this.ParseLocQualifierElement(segmentSplit);
      this.ParseEpuIdentificationElement(segmentSplit);
    }

    private void ParseLocQualifierElement(string[] segmentSplit)
    {
      string[] locQualifierElement = EdiSplitter.SplitElementExact(segmentSplit[2], CharacterSet, 4);

      this.m_GoodsLocationCode = locQualifierElement[0];
      this.m_ShedCode = locQualifierElement[3];
    }

    private void ParseEpuIdentificationElement(string[] segmentSplit)
    {
      if (segmentSplit.Length == 3)
      {
        return;
      }

      string[] epuIdentificationElement = EdiSplitter.SplitElementMinimum(segmentSplit[3], CharacterSet, 3);

      this.m_EpuNumber = epuIdentificationElement[0];

      if (epuIdentificationElement.Length == 4)
      {
        this.m_EntryProcessingSectionId = epuIdentificationElement[3];
      }
    }
  }
}
