using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres
{
  /// <summary>
  /// This v4 direcotory ECS UKCRES Message
  /// </summary>
  [Serializable]
  public class UkcresMessage : Base04AMessage, IDeclarationResponseMessage
  {
    private UkcresBgmSegment m_BgmBeginningOfMessage;

    private UkcresDtmSegment m_DtmAcceptanceDateTime;

    private UkcresRffSegment m_RffEntryReference;

    private DocSegment m_DocReference;

    private CntSegment m_CntPackages;

    private readonly Collection<UkcresCstSegment> m_Items;

    private readonly Collection<UkcresErpSegment> m_AmendedHeaderValues;

    private readonly Collection<UkcresTaxHeaderSegment> m_HeaderTaxAmounts;

    private LocGoodsLocationSegment m_GoodsLocation;

    private LocCustomsLocationSegment m_OfficeOfImportExport;

    private LocCustomsLocationSegment m_OfficeResponsibleForLocationOfGoods;

    private NadSubmittingTraderSegment m_SubmittingTrader;

    private NadCustomerSegment m_Consignee;

    private NadCustomerSegment m_Consignor;

    private NadDeclarantSegment m_Declarant;

    /// <summary>
    /// Gets the message header (BGM)
    /// </summary>
    public UkcresBgmSegment BgmBeginningOfMessage { get { return m_BgmBeginningOfMessage; } }

    /// <summary>
    /// Gets the message date (DTM)
    /// </summary>
    public UkcresDtmSegment DtmAcceptanceDateTime { get { return m_DtmAcceptanceDateTime; } }

    /// <summary>
    /// Gets the submitting traders own reference (RFF)
    /// </summary>
    public UkcresRffSegment RffEntryReference { get { return m_RffEntryReference; } }

    /// <summary>
    /// Gets the Doc Segment Reference (DOC)
    /// </summary>
    public DocSegment DocReference { get { return m_DocReference; } }

    /// <summary>
    /// Gets the Cnt Segment Packages (CNT)
    /// </summary>
    public CntSegment CntPackages { get { return m_CntPackages; } }


    /// <summary>
    /// Gets the location of goods (LOC 14)
    /// </summary>
    public LocGoodsLocationSegment LocGoodsLocation { get { return m_GoodsLocation; } }

    /// <summary>
    /// Gets the office of import/export (LOC 22)
    /// </summary>
    public LocCustomsLocationSegment LocOfficeOfImportExport { get { return m_OfficeOfImportExport; } }

    /// <summary>
    /// Gets the office responsible for the location of goods (LOC 43)
    /// </summary>
    public LocCustomsLocationSegment LocOfficeResponsibleForLocationOfGoods { get { return m_OfficeResponsibleForLocationOfGoods; } }

    /// <summary>
    /// Gets the submitting trader party (NAD PB)
    /// </summary>
    public NadSubmittingTraderSegment SubmittingTrader { get { return m_SubmittingTrader; } }

    /// <summary>
    /// Gets the consignee party (NAD CN)
    /// </summary>
    public NadCustomerSegment Consignee { get { return m_Consignee; } }

    /// <summary>
    /// Gets the consignor party (NAD CZ)
    /// </summary>
    public NadCustomerSegment Consignor { get { return m_Consignor; } }

    /// <summary>
    /// Gets the declarant party (NAD DT)
    /// </summary>
    public NadDeclarantSegment Declarant { get { return m_Declarant; } }

    /// <summary>
    /// Returns the Items Collection
    /// </summary>
    public ReadOnlyCollection<UkcresCstSegment> Items { get { return new ReadOnlyCollection<UkcresCstSegment>(m_Items); } }

    /// <summary>
    /// Returns the Header Tax Amounts Collection
    /// </summary>
    public ReadOnlyCollection<UkcresTaxHeaderSegment> HeaderTaxAmounts { get { return new ReadOnlyCollection<UkcresTaxHeaderSegment>(m_HeaderTaxAmounts); } }

    /// <summary>
    /// Returns a collection of Amended Header Values
    /// </summary>
    public ReadOnlyCollection<UkcresErpSegment> AmendedHeaderValues { get { return new ReadOnlyCollection<UkcresErpSegment>(m_AmendedHeaderValues); } }



    /// <summary>
    /// Concrete implementation of the UKCRES document sub type
    /// </summary>
    public override string MessageSubType
    {
      get { return "RPB"; }
    }

    /// <summary>
    /// Concrete implementation of the message function
    /// </summary>
    public string MessageFunction
    {
      get { return "6"; }
    }

    /// <summary>
    /// Concrete implementation of the DUCR field
    /// </summary>
    public string Ducr
    {
      get { return RffEntryReference.DeclarationUcr; }
    }

    /// <summary>
    /// Concrete implementation of the DUCR PART field
    /// </summary>
    public string DucrPart
    {
      get { return RffEntryReference.DeclarationUcrPart; }
    }

    public UkcresMessage(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
      m_RffEntryReference = new UkcresRffSegment(characterSet);
      m_CntPackages = new CntSegment(characterSet);

      m_Items = new Collection<UkcresCstSegment>();
      m_AmendedHeaderValues = new Collection<UkcresErpSegment>();
      m_HeaderTaxAmounts = new Collection<UkcresTaxHeaderSegment>();
    }

    #region Overrides of MessageBase<AbstractSegmentGroup,AbstractSegmentContainer>

    protected override void ParseMessageContent(string messageContent)
    {
      #region Argument Validation

      if (string.IsNullOrEmpty(messageContent))
      {
        throw new EdiMessageException(Resources.EmptyMessageContent);
      }

      if (!MessageContainsMandatorySegments(messageContent))
      {
        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
      }

      #endregion Argument Validation

      var itemsList = false; // flagging the switch of Header Data to Items Data
      var itemSegments = new StringBuilder(); // Building a string of the Items data
      var headerErpSegments = new StringBuilder(); // Building a string of the Header ERP, MEA and FTX data
      var headerTaxSegments = new StringBuilder(); // Building a string of the Header TAX and MOA data
      var rffSegmentsData = new StringBuilder();

      var components = EdiSplitter.SplitMessage(messageContent, CharacterSet);
      foreach (string component in components)
      {
        switch (component.Substring(0, 3))
        {
          case "BGM":
            ParseBgmSegment(component);
            break;
          case "DTM":
            ParseDtmSegment(component);
            break;
          case "LOC":
            ParseLocSegment(component);
            break;
          case "NAD":
            ParseNadSegment(component);
            break;
          case "RFF":
            rffSegmentsData.Append(component + CharacterSet.IS4);
            break;
          case "ERP":
            if (itemsList)
            {
              itemSegments.Append(component + CharacterSet.IS4);
            }
            else
            {
              headerErpSegments.Append(component + CharacterSet.IS4);
            }
            break;
          case "MEA":
            if (itemsList)
            {
              itemSegments.Append(component + CharacterSet.IS4);
            }
            else
            {
              headerErpSegments.Append(component + CharacterSet.IS4);
            }
            break;
          case "FTX":
            if (itemsList)
            {
              itemSegments.Append(component + CharacterSet.IS4);
            }
            else
            {
              headerErpSegments.Append(component + CharacterSet.IS4);
            }
            break;
          case "DOC":
            ParseDocSegment(component);
            break;
          case "TAX":
            if (itemsList)
            {
              itemSegments.Append(component + CharacterSet.IS4);
            }
            else
            {
              headerTaxSegments.Append(component + CharacterSet.IS4);
            }
            break;
          case "MOA":
            if (itemsList)
            {
              itemSegments.Append(component + CharacterSet.IS4);
            }
            else
            {
              headerTaxSegments.Append(component + CharacterSet.IS4);
            }
            break;
          case "CST":
            itemsList = true; // No longer header data segments, data of the Item segments begins here
            itemSegments.Append(component + CharacterSet.IS4);
            break;
          case "CNT":
            m_CntPackages.ParseSegment(component);
            break;
          default:
            // an un-recognised segment code
            throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
        }
      }
      // Parse the RFF Segment
      m_RffEntryReference.ParseSegment(rffSegmentsData.ToString());

      // Parse the Item segments
      ParseItemSegments(GetItemSegmentData(itemSegments.ToString()));

      // Parse the Header Tax Segments
      ParseHeaderTaxSegments(GetHeaderTaxSegmentData(headerTaxSegments.ToString()));

      // Parse the Header ERP Value Segments
      ParseHeaderErpValueSegments(GetHeaderErpSegmentData(headerErpSegments.ToString()));

    }

    /// <summary>
    /// Checks if the messageContent contains the mandatory fields BGM, NAD, RFF, DOC
    /// </summary>
    /// <param name="messageContent">The full message content</param>
    /// <returns>True if all the mandatory fields are present, otherwise false</returns>
    private bool MessageContainsMandatorySegments(string messageContent)
    {
      return messageContent.Contains("BGM" + CharacterSet.IS3) && messageContent.Contains("NAD" + CharacterSet.IS3) && messageContent.Contains("RFF" + CharacterSet.IS3) && messageContent.Contains("DOC" + CharacterSet.IS3);
    }

    private List<string> GetItemSegmentData(string messageContent)
    {
      // Break down each item into its own string and give back a list of strings for parsing

      var cstSegment = new StringBuilder();
      cstSegment.Append("CST");
      cstSegment.Append(CharacterSet.IS3);
      var cstSpacer = new[] { cstSegment.ToString() };
      var items = messageContent.Split(cstSpacer, StringSplitOptions.RemoveEmptyEntries);

      var itemSegments = new List<string>();
      foreach (var item in items)
      {
        // The CST boundary marker gets removed from the split, so we need to add it back
        string cstsegment = item.Insert(0, cstSegment.ToString());

        itemSegments.Add(cstsegment);
      }
      return itemSegments;
    }

    private void ParseItemSegments(List<string> itemSegments)
    {
      if (itemSegments.Count > 0)
      {

        foreach (string item in itemSegments)
        {
          var uCstSegment = new UkcresCstSegment(CharacterSet);
          uCstSegment.ParseSegment(item);
          m_Items.Add(uCstSegment);
        }
      }
      else
      {
        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData); // Require Atleast a minimum of 1 item
      }
    }

    private void ParseDocSegment(string segment)
    {
      if (m_DocReference == null) // only 1 DOC segment is allowed
      {
        m_DocReference = new DocSegment(CharacterSet);
        m_DocReference.ParseSegment(segment);
      }
      else
      {
        throw new EdiMessageException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                      Resources.MaximumNumberOfSegmentsExceededForX,
                                      "UKCRES"));
      }
    }

    private void ParseDtmSegment(string segment)
    {
      if (m_DtmAcceptanceDateTime == null) //only 1 DTM segment is allowed
      {
        m_DtmAcceptanceDateTime = new UkcresDtmSegment(CharacterSet);
        m_DtmAcceptanceDateTime.ParseSegment(segment);
      }
      else
      {
        throw new EdiMessageException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                      Resources.MaximumNumberOfSegmentsExceededForX,
                                      "UKCRES"));
      }
    }

    private void ParseBgmSegment(string segment)
    {
      if (m_BgmBeginningOfMessage == null) //only 1 BGM segment is allowed
      {
        m_BgmBeginningOfMessage = new UkcresBgmSegment(CharacterSet);
        m_BgmBeginningOfMessage.ParseSegment(segment);
      }
      else
      {
        throw new EdiMessageException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                      Resources.MaximumNumberOfSegmentsExceededForX,
                                      "UKCRES"));
      }
    }

    // Goods Location, Office of Import/Export & Office Responsible for Location of Goods
    private void ParseLocSegment(string segment)
    {
      var elements = EdiSplitter.SplitSegment(segment, CharacterSet);
      switch (elements[1].Trim())
      {
        case "14":
          if (m_GoodsLocation == null) //only 1 Goods Location segment is allowed
          {
            m_GoodsLocation = new LocGoodsLocationSegment(CharacterSet);
            m_GoodsLocation.ParseSegment(segment);
          }
          else
          {
            throw new EdiMessageException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                          Resources.MaximumNumberOfSegmentsExceededForX,
                                          "UKCRES"));
          }
          break;
        case "22":
          if (m_OfficeOfImportExport == null) //only 1 Customs Location (Office Import/Export) segment is allowed
          {
            m_OfficeOfImportExport = new LocCustomsLocationSegment(CharacterSet);
            m_OfficeOfImportExport.ParseSegment(segment);
          }
          else
          {
            throw new EdiMessageException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                          Resources.MaximumNumberOfSegmentsExceededForX,
                                          "UKCRES"));
          }
          break;
        case "43":
          if (m_OfficeResponsibleForLocationOfGoods == null) //only 1 Customs Location (Office Responsible for location of goods) segment is allowed
          {
            m_OfficeResponsibleForLocationOfGoods = new LocCustomsLocationSegment(CharacterSet);
            m_OfficeResponsibleForLocationOfGoods.ParseSegment(segment);
          }
          else
          {
            throw new EdiMessageException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                          Resources.MaximumNumberOfSegmentsExceededForX,
                                          "UKCRES"));
          }
          break;
        default:
          throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
      }
    }

    // Parse all NAD segments for the Submitting Trader, Declarant, Consignee and Consignor Party
    private void ParseNadSegment(string segment)
    {
      var elements = EdiSplitter.SplitSegment(segment, CharacterSet);
      switch (elements[1].Trim())
      {
        //Submitting Trader
        case "PB":
          if (m_SubmittingTrader == null) //only 1 NAD segment is allowed
          {
            m_SubmittingTrader = new NadSubmittingTraderSegment(CharacterSet);
            m_SubmittingTrader.ParseSegment(segment);
          }
          else
          {
            throw new EdiMessageException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                          Resources.MaximumNumberOfSegmentsExceededForX,
                                          "UKCRES"));
          }
          break;
        //Declarant
        case "DT":
          if (m_Declarant == null) //only 1 NAD segment is allowed
          {
            m_Declarant = new NadDeclarantSegment(CharacterSet);
            m_Declarant.ParseSegment(segment);
          }
          else
          {
            throw new EdiMessageException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                          Resources.MaximumNumberOfSegmentsExceededForX,
                                          "UKCRES"));
          }
          break;
        //Consignee
        case "CN":
          if (m_Consignee == null) //only 1 NAD segment is allowed
          {
            m_Consignee = new NadCustomerSegment(CharacterSet);
            m_Consignee.ParseSegment(segment);
          }
          else
          {
            throw new EdiMessageException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                          Resources.MaximumNumberOfSegmentsExceededForX,
                                          "UKCRES"));
          }
          break;
        //Consignor
        case "CZ":
          if (m_Consignor == null) //only 1 NAD segment is allowed
          {
            m_Consignor = new NadCustomerSegment(CharacterSet);
            m_Consignor.ParseSegment(segment);
          }
          else
          {
            throw new EdiMessageException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                          Resources.MaximumNumberOfSegmentsExceededForX,
                                          "UKCRES"));
          }
          break;
        default:
          throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
      }
    }

    private List<string> GetHeaderTaxSegmentData(string allHeaderTaxSegments)
    {
      var ppSegment = new StringBuilder();
      ppSegment.Append("TAX");
      ppSegment.Append(CharacterSet.IS3);
      var ppSpacer = new[] { ppSegment.ToString() };
      var headerTaxSegments = allHeaderTaxSegments.Split(ppSpacer, StringSplitOptions.RemoveEmptyEntries);

      var headerTaxSegmentsList = new List<string>();
      foreach (var wrdItem in headerTaxSegments)
      {
        // The TAX boundary marker gets removed from the split, so we need to add it back
        string ppsegment = wrdItem.Insert(0, ppSegment.ToString());

        headerTaxSegmentsList.Add(ppsegment);
      }
      return headerTaxSegmentsList;
    }

    private void ParseHeaderTaxSegments(List<string> headerTaxSegments)
    {
      foreach (var headerTaxSegment in headerTaxSegments)
      {
        var uTaxHeaderSegment = new UkcresTaxHeaderSegment(CharacterSet);
        uTaxHeaderSegment.ParseSegment(headerTaxSegment);
        m_HeaderTaxAmounts.Add(uTaxHeaderSegment);
      }
    }

    private List<string> GetHeaderErpSegmentData(string allHeaderErpSegments)
    {
      // Splitting the ERP segments from within the same block of text
      var wrdSegment = new StringBuilder();
      wrdSegment.Append("ERP");
      wrdSegment.Append(CharacterSet.IS3);
      var wrdSpacer = new[] { wrdSegment.ToString() };
      var wrds = allHeaderErpSegments.Split(wrdSpacer, StringSplitOptions.RemoveEmptyEntries);
      var wrdSegments = new List<string>();
      foreach (var wrdItem in wrds)
      {
        // The ERP boundary marker gets removed from the split, so we need to add it back
        string wrdsegment = wrdItem.Insert(0, wrdSegment.ToString());
        wrdSegments.Add(wrdsegment);
      }
      return wrdSegments;
    }

    private void ParseHeaderErpValueSegments(List<string> headerErpSegments)
    {
      if (headerErpSegments.Count == 0)
      {
        return; // There is nothing to parse
      }
      foreach (var headerErpSegment in headerErpSegments)
      {
        var uRrdSegment = new UkcresErpSegment(CharacterSet);
        uRrdSegment.ParseSegment(headerErpSegment);
        m_AmendedHeaderValues.Add(uRrdSegment);
      }
    }

    #endregion
  }

}
