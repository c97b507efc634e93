using System;
using CYRETIX.Sequoia.EdiMessages.Properties;
using System.Globalization;
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres
{
  /// <summary>
  /// The UKCRES Item Tax
  /// </summary>
  [Serializable]
  public  class UkcresTaxItemSegment : AbstractSegmentBase
  {
    private string m_OldOrNewValues;

    private string m_TaxType;

    private string m_MethodOfPayment;

    private double m_BaseQuantity;

    private string m_TaxRateIdentifier;

    private string m_TaxTypeOverrideCode;

    private double m_RevenueAmount;

    private double m_BaseAmount;

    /// <summary>
    /// Gets the 4 byte character representation of the Tax Type (UNCL 5153) eg. A00 - Value Added Tax 
    /// </summary>
    public string TaxType { get { return m_TaxType; } }

    /// <summary>
    /// Gets the 3 byte character representation of the Method Of Payment (UNCL 7161) eg. B00 - Duty Deferment system (DDS)
    /// </summary>
    public string MethodOfPayment { get { return m_MethodOfPayment; } }

    /// <summary>
    /// Gets the 15.03 decimal representation of the Base Quantity (UNCL 6411)
    /// </summary>
    public double BaseQuantity { get { return m_BaseQuantity; } }

    /// <summary>
    /// Gets the 35 character string representation of the Tax Rate Identifier (UNCL 5285)
    /// </summary>
    public string TaxRateIdentifier { get { return m_TaxRateIdentifier; } }

    /// <summary>
    /// Gets the 3 character string representation of the Tax Type Override Code (UNCL 1131) eg. "241"
    /// </summary>
    public string TaxTypeOverrideCode { get { return m_TaxTypeOverrideCode; } }

    /// <summary>
    /// Gets the 17.03 decimal representation of the Revenue Amount (UNCL 5025)
    /// </summary>
    public double RevenueAmount { get { return m_RevenueAmount; } }


    /// <summary>
    /// Gets the 17.03 decimal representation of the Base Amount (UNCL 5025)
    /// </summary>
    public double BaseAmount { get { return m_BaseAmount; } }

    /// <summary>
    /// Returns a friendly string if the values of the item belong to the New Values or the Old Values
    /// </summary>
    public string NewOrOldValues
    {
      get 
      {
        if (m_OldOrNewValues == "2")
        {
          return "New Values";
        }
        else
        {
          return "Old Values";
        }
      }
    }

    /// <summary>
    /// A Boolean value signifying if the Item values belong to the New or Old Values.  True = New Values, False = Old Values
    /// </summary>
    public bool NewValues
    {
      get
      {
        return m_OldOrNewValues == "2";
      }
    }

    internal UkcresTaxItemSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }

    /// <summary>
    /// Parses the content of the UKCRES Item Tax Segment
    /// </summary>
    public override void ParseSegment(string segment)
    {
      #region Guard against invalid or missing segment data

      if (string.IsNullOrEmpty(segment))
      {
        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
      }

      var components = EdiSplitter.SplitMessage(segment, CharacterSet);
      foreach (var component in components)
      {
        var elements = EdiSplitter.SplitSegment(component, CharacterSet);

        if (elements[0].Trim() == "TAX")
        {
          GetTaxSegmentData(elements);
        }
        else
        {
          GetMoaSegmentData(elements[1]);
        }
      }
      #endregion
    }

    private void GetTaxSegmentData(string[] elements)
    {
      m_OldOrNewValues = elements[1].Trim();
      m_TaxType = elements[2].Trim();
      m_MethodOfPayment = elements[3].Trim();

      if ((elements.Length > 4) && (!String.IsNullOrEmpty(elements[4])))
      {
        m_BaseQuantity = Convert.ToDouble(elements[4].Trim(), CultureInfo.InvariantCulture);
      }

      if (elements.Length > 5)
      {
        var components = EdiSplitter.SplitElement(elements[5], CharacterSet);

        m_TaxRateIdentifier = components[0].Trim();
        if (components.Length > 4)
        {
          m_TaxTypeOverrideCode = components[4].Trim();
        }
      }
    }

    private void GetMoaSegmentData(string element)
    {
      var components = EdiSplitter.SplitElementExact(element, CharacterSet, 2);

      switch (components[0].Trim())
      {
        case "161":
          m_RevenueAmount = Convert.ToDouble(components[1].Trim(), CultureInfo.InvariantCulture);
          break;
        case "56":
          m_BaseAmount = Convert.ToDouble(components[1].Trim(), CultureInfo.InvariantCulture);
          break;
        default:
          throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
      }
    }
  }
}
