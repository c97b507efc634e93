namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;
  using System.Collections.ObjectModel;
  using System.Globalization;
  using CYRETIX.Sequoia.EdiMessages.Properties;

  /// <summary>
  /// UKCINV DEC Message
  /// </summary>
  [Serializable]
  public class UkcinvDecMessage : Base00AMessage
  {
    #region Private Member Variables

    private readonly UkcinvBgmSegment m_BgmBeginningOfMessage;
    private readonly UkcinvGeiMasterOpenIndicatorSegment m_GeiMasterOpenIndicatorSegment;
    private readonly UkcinvRffUcrSegment m_RffUcrSegment;
    private readonly UkcinvRffNextUcrSegment m_RffNextUcrSegment;
    private readonly UkcinvRffMasterUcrSegment m_RffMasterUcrSegment;
    private readonly UkcinvRffCurrentMasterUcrSegment m_RffCurrentMasterUcrSegment;
    private readonly Collection<UkcinvRffMasterUcrSegment> m_RffMasterUcrSegmentsCollection;
    private readonly Collection<UkcinvDecGroupOneSegment> m_LocGroupOneSegmentCollection;
    private bool m_ParsingItemLevelSegments;

    #endregion

    /// <summary>
    /// Used to identify a message as a 'RESPONSE' or 'NOTIFICATION'
    /// <para>Part of the BGM segment</para>
    /// </summary>
    public override string MessageSubType
    {
      get { return this.m_BgmBeginningOfMessage.MessageCode; }
    }
    #region Public Properties

    /// <summary>
    /// Gets Beginning of Message Segment
    /// </summary>
    public UkcinvBgmSegment BgmBeginningOfMessage
    {
      get
      {
        return m_BgmBeginningOfMessage;
      }
    }

    /// <summary>
    /// Gets GEI Master Open Indicator Segment
    /// </summary>
    public UkcinvGeiMasterOpenIndicatorSegment GeiMasterOpenIndicatorSegment
    {
      get
      {
        return m_GeiMasterOpenIndicatorSegment;
      }
    }

    /// <summary>
    /// Gets Reference Number
    /// </summary>
    public UkcinvRffUcrSegment RffUcrSegment
    {
      get
      {
        return m_RffUcrSegment;
      }
    }

    /// <summary>
    /// Gets Reference Number
    /// </summary>
    public UkcinvRffNextUcrSegment RffNextUcrSegment
    {
      get
      {
        return m_RffNextUcrSegment;
      }
    }

    /// <summary>
    /// Gets Reference Number
    /// </summary>
    public UkcinvRffMasterUcrSegment RffMasterUcrSegment
    {
      get
      {
        return m_RffMasterUcrSegment;
      }
    }

    /// <summary>
    /// Gets Current Master UCR Segment
    /// </summary>
    public UkcinvRffCurrentMasterUcrSegment RffCurrentMasterUcrSegment
    {
      get
      {
        return m_RffCurrentMasterUcrSegment;
      }
    }

    /// <summary>
    /// Gets RFF Master UCR segments
    /// </summary>
    public ReadOnlyCollection<UkcinvRffMasterUcrSegment> RffMasterUcrSegmentsCollection
    {
      get
      {
        return new ReadOnlyCollection<UkcinvRffMasterUcrSegment>(m_RffMasterUcrSegmentsCollection);
      }
    }

    /// <summary>
    /// Gets LOC Group One Segments
    /// </summary>
    public ReadOnlyCollection<UkcinvDecGroupOneSegment> LocGroupOneSegmentCollection
    {
      get
      {
        return new ReadOnlyCollection<UkcinvDecGroupOneSegment>(m_LocGroupOneSegmentCollection);
      }
    }

    #endregion

    /// <summary>
    ///   Internal Use Only
    /// </summary>
    public UkcinvDecMessage(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
      m_BgmBeginningOfMessage = new UkcinvBgmSegment(CharacterSet, "DEC");
      m_GeiMasterOpenIndicatorSegment = new UkcinvGeiMasterOpenIndicatorSegment(CharacterSet);
      m_RffUcrSegment = new UkcinvRffUcrSegment(CharacterSet);
      m_RffNextUcrSegment = new UkcinvRffNextUcrSegment(CharacterSet);
      m_RffMasterUcrSegment = new UkcinvRffMasterUcrSegment(CharacterSet);
      m_RffCurrentMasterUcrSegment = new UkcinvRffCurrentMasterUcrSegment(CharacterSet);
      m_RffMasterUcrSegmentsCollection = new Collection<UkcinvRffMasterUcrSegment>();
      m_LocGroupOneSegmentCollection = new Collection<UkcinvDecGroupOneSegment>();
    }

    /// <summary>
    ///   Parse the message content
    /// </summary>
    /// <param name="messageContent">Message content</param>
    /// <exception cref="MessageParsingException">General Message Parsing Exception</exception>
    protected override void ParseMessageContent(string messageContent)
    {
      foreach (string segment in EdiSplitter.SplitMessageMinimum(messageContent, CharacterSet, 1))
      {
        ParseSegment(segment);
      }
    }
    private void ParseSegment(string segment)
    {
     string[] segmentSplit = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 1);
      string[] element = EdiSplitter.SplitElement(segmentSplit[1], CharacterSet);
      string segmentType = segmentSplit[0];
      string segmentSubType = element[0];

      ParseSegmentDependantOnType(segment, segmentType, segmentSubType);
    }

    private void ParseSegmentDependantOnType(string segment, string segmentType, string segmentSubType)
    {
      switch (segmentType)
      {
        case "UNS":
          m_ParsingItemLevelSegments = true;
          break;
        case "BGM":
          BgmBeginningOfMessage.ParseSegment(segment);
          break;
        case EdiMessage.StandardSegment.Location:
          this.AddLocGroupOneSegment().LocGoodsLocation.ParseSegment(segment);
          break;
        case EdiMessage.StandardSegment.Reference:
          ParseRffSegment(segment, segmentSubType);
          break;
        case EdiMessage.StandardSegment.GenericInformation:
          ParseGeiSegment(segment, segmentSubType);
          break;
      }
    }

    private void ParseGeiSegment(string segment, string segmentSubType)
    {
      switch (segmentSubType)
      {
        case "OPN":
          GeiMasterOpenIndicatorSegment.ParseSegment(segment);
          break;
        case "ICS":
          LocGroupOneSegmentCollection[LocGroupOneSegmentCollection.Count - 1].GeiIcsSegment.ParseSegment(segment);
          break;
        case "ROE":
          LocGroupOneSegmentCollection[LocGroupOneSegmentCollection.Count - 1].GeiRoeSegment.ParseSegment(segment);
          break;
        case "SOE":
          LocGroupOneSegmentCollection[LocGroupOneSegmentCollection.Count - 1].GeiSoeSegment.ParseSegment(segment);
          break;
        case "TYP":
          LocGroupOneSegmentCollection[LocGroupOneSegmentCollection.Count - 1].GeiEntryTypeSegment.ParseSegment(segment);
          break;
      }
    }

    private void ParseRffSegment(string segment, string segmentSubType)
    {
      switch (segmentSubType)
      {
        case "UCN":
          ParseRffMasterUcrSegment(segment);
          break;
        case "ABO":
          if (m_ParsingItemLevelSegments)
            LocGroupOneSegmentCollection[LocGroupOneSegmentCollection.Count - 1].RffDeclarationUcrSegment.ParseSegment(segment);
          else
            RffUcrSegment.ParseSegment(segment);
          break;
        case "FF":
          if (m_ParsingItemLevelSegments)
            LocGroupOneSegmentCollection[LocGroupOneSegmentCollection.Count - 1].RffCurrentMasterUcrSegment.ParseSegment(segment);
          else
            RffCurrentMasterUcrSegment.ParseSegment(segment);
          break;
        case "ACD":
          RffNextUcrSegment.ParseSegment(segment);
          break;
      }
    }

    /// <summary>
    /// Adds reference segment to collection or populates BGM segment depending on segment group level
    /// </summary>
    /// <param name="segment">Segment string containting reference informaton, this will ALWAYS have refernece information within.</param>
    private void ParseRffMasterUcrSegment(string segment)
    {
      // If at item level parse refernece to the existing refernece collection.
      // If not (i.e. parsing BGM segment) parse refernece against the build property.
      if (m_ParsingItemLevelSegments)
        this.AddRffMasterUcrSegment().ParseSegment(segment);
      else
        RffMasterUcrSegment.ParseSegment(segment);
    }

    /// <summary>
    /// Adds a new reference segment to the collection assuming the collection doesn't exceed 
    /// 100 itmes.  If so an EdiMessageException is thrown.
    /// </summary>
    /// <returns>New reference segement to be populated with reference specific information</returns>
    /// <exception cref="EdiMessageException">Maximum number of segments exceeded</exception>
    private UkcinvRffMasterUcrSegment AddRffMasterUcrSegment()
    {
      if (m_RffMasterUcrSegmentsCollection.Count == 100)
      {
        throw new EdiMessageException(String.Format(
          CultureInfo.InvariantCulture,
          Resources.MaximumNumberOfSegmentsExceededForX,
          "UkcinvRffMasterUcrSegment"));
      }

      var masterUcr = new UkcinvRffMasterUcrSegment(CharacterSet);

      this.m_RffMasterUcrSegmentsCollection.Add(masterUcr);

      return masterUcr;
    }

    /// <summary>
    /// Adds a new goods group one collection segment to the collection assuming the collection doesn't exceed 
    /// 100 itmes.  If so an EdiMessageException is thrown.
    /// </summary>
    /// <returns>New good group one segement to be populated with good group one segment specific information</returns>
    /// <exception cref="EdiMessageException">Maximum number of segments exceeded</exception>
    private UkcinvDecGroupOneSegment AddLocGroupOneSegment()
    {
      if (m_LocGroupOneSegmentCollection.Count == 100)
      {
        throw new EdiMessageException(String.Format(
          CultureInfo.InvariantCulture,
          Resources.MaximumNumberOfSegmentsExceededForX,
          "UkcinvDecGroupOneSegment"));
      }

      var locGoodsLocation = new UkcinvDecGroupOneSegment(CharacterSet);

      this.m_LocGroupOneSegmentCollection.Add(locGoodsLocation);

      return locGoodsLocation;
    }
  }
}
