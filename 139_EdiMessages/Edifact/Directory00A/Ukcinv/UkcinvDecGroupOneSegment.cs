namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;
  using System.Resources;

  using CYRETIX.Sequoia.EdiMessages.Properties;

  /// <summary>
  /// Class to build or parse UKCINV group one declaration level segments
  /// </summary>
  [Serializable]
  public class UkcinvDecGroupOneSegment : AbstractSegmentBase
  {
    private UkcinvLocGoodsLocationSegment m_LocGoodsLocation;
    private UkcinvRffDeclarationUcrSegment m_RffDeclarationUcrSegment;
    private UkcinvRffCurrentMasterUcrSegment m_RffCurrentMasterUcrSegment;
    private UkcinvGeiIcsSegment m_GeiIcsSegment;
    private UkcinvGeiRoeSegment m_GeiRoeSegment;
    private UkcinvGeiSoeSegment m_GeiSoeSegment;
    private UkcinvGeiEntryTypeSegment m_GeiEntryTypeSegment;

    /// <summary>
    /// Gets LOC Goods Location segment
    /// </summary>
    public UkcinvLocGoodsLocationSegment LocGoodsLocation
    {
      get
      {
        return m_LocGoodsLocation;
      }
    }

    /// <summary>
    /// Gets Declaration UCR
    /// </summary>
    public UkcinvRffDeclarationUcrSegment RffDeclarationUcrSegment
    {
      get
      {
        return m_RffDeclarationUcrSegment;
      }
    }

    /// <summary>
    /// Gets Current Master UCR
    /// </summary>
    public UkcinvRffCurrentMasterUcrSegment RffCurrentMasterUcrSegment
    {
      get
      {
        return m_RffCurrentMasterUcrSegment;
      }
    }

    /// <summary>
    /// Gets ICS Segment
    /// </summary>
    public UkcinvGeiIcsSegment GeiIcsSegment
    {
      get
      {
        return m_GeiIcsSegment;
      }
    }

    /// <summary>
    /// Gets ROE Segment
    /// </summary>
    public UkcinvGeiRoeSegment GeiRoeSegment
    {
      get
      {
        return m_GeiRoeSegment;
      }
    }

    /// <summary>
    /// Gets SOE Segment
    /// </summary>
    public UkcinvGeiSoeSegment GeiSoeSegment
    {
      get
      {
        return m_GeiSoeSegment;
      }
    }

    /// <summary>
    /// Gets GEI Entry Type Segment
    /// </summary>
    public UkcinvGeiEntryTypeSegment GeiEntryTypeSegment
    {
      get
      {
        return m_GeiEntryTypeSegment;
      }
    }

    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvDecGroupOneSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
      m_LocGoodsLocation = new UkcinvLocGoodsLocationSegment(characterSet);
      m_RffDeclarationUcrSegment = new UkcinvRffDeclarationUcrSegment(characterSet);
      m_RffCurrentMasterUcrSegment = new UkcinvRffCurrentMasterUcrSegment(characterSet);
      m_GeiIcsSegment = new UkcinvGeiIcsSegment(characterSet);
      m_GeiRoeSegment = new UkcinvGeiRoeSegment(characterSet);
      m_GeiSoeSegment = new UkcinvGeiSoeSegment(characterSet);
      m_GeiEntryTypeSegment = new UkcinvGeiEntryTypeSegment(characterSet);
    }

    /// <summary>
    /// Parse segment into class, each segment must be per line eg :DTM[NEW LINE]RFF[NEW LINE]BGM[NEW LINE]SCC etc
    /// </summary>
    /// <param name="segment">Segment information</param>
    /// <exception cref="CYRETIX.Sequoia.Edi.Edifact.EdiSplitterException">Segment does not match schema required</exception>
    public override void ParseSegment(string segment)
    {
      // Lines are split as outer message can contain any number of segment groups
      foreach (string s in EdiSplitter.SplitMessageMinimum(segment, CharacterSet, 1))
      {
        ParseSegmentLine(s);
      }
    }

    /// <summary>
    /// Takes a line from the messages and parses it dependant on its segment type, Eg LOC, RFF or GEI
    /// </summary>
    /// <param name="segmentLine">Individual segment line of UKCINV message</param>
    /// <exception cref="EdiMessageException">Segment type is not expected</exception>
    private void ParseSegmentLine(string segmentLine)
    {
      string[] segmentSplit = EdiSplitter.SplitSegmentMinimum(segmentLine, CharacterSet, 1);
      string[] element = EdiSplitter.SplitElement(segmentSplit[1], CharacterSet);
      string segmentType = segmentSplit[0];
      string segmentSubType = element[0];

      ParseSegmentDependantOnType(segmentLine, segmentSplit, segmentType, segmentSubType);
    }

    private void ParseSegmentDependantOnType(string segmentLine, string[] elements, string segmentType, string segmentSubType)
    {
      switch (segmentType)
      {
        case EdiMessage.StandardSegment.Location:
          LocGoodsLocation.ParseSegment(segmentLine);
          break;
        case EdiMessage.StandardSegment.Reference:
          ParseRffSegment(segmentLine, segmentSubType);
          break;
        case EdiMessage.StandardSegment.GenericInformation:
          ParseGeiSegment(segmentLine, elements);
          break;
        default:
          // DTM, RSP currently not required
          throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
      }
    }

    private void ParseGeiSegment(string segmentLine, string[] elements)
    {
      switch (elements[1])
      {
        case "ICS":
          GeiIcsSegment.ParseSegment(segmentLine);
          break;
        case "ROE":
          GeiRoeSegment.ParseSegment(segmentLine);
          break;
        case "SOE":
          GeiSoeSegment.ParseSegment(segmentLine);
          break;
        case "TYP":
          GeiEntryTypeSegment.ParseSegment(segmentLine);
          break;

        default:
          throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
      }
    }

    private void ParseRffSegment(string segmentLine, string segmentSubType)
    {
      switch (segmentSubType)
      {
        case "ABO":
          RffDeclarationUcrSegment.ParseSegment(segmentLine);
          break;
        case "FF":
          RffCurrentMasterUcrSegment.ParseSegment(segmentLine);
          break;
        default:
          throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
      }
    }
  }
}
