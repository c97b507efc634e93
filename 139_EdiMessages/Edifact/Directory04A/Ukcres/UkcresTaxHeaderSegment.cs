using System;
using CYRETIX.Sequoia.EdiMessages.Properties;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres
{
  /// <summary>
  /// The UKCRES Tax Header
  /// </summary>
  [Serializable]
  public class UkcresTaxHeaderSegment : AbstractSegmentBase
  {
    private string m_TaxType;

    private string m_MethodOfPayment;

    private double m_OldTotalRevenueAmount;

    private double m_NewTotalRevenueAmount;

    /// <summary>
    /// Gets the 4 byte character representation of the Tax Type (UNCL 5153) eg. A00 - Value Added Tax 
    /// </summary>
    public string TaxType { get { return m_TaxType; } }

    /// <summary>
    /// Gets the 3 byte character representation of the Method Of Payment (UNCL 7161) eg. B00 - Duty Deferment system (DDS)
    /// </summary>
    public string MethodOfPayment { get { return m_MethodOfPayment; } }

    /// <summary>
    /// Gets the 17.03 decimal representation of the Old Total Revenue Amount (UNCL 5025)
    /// </summary>
    public double OldTotalRevenueAmount { get { return m_OldTotalRevenueAmount; } }

    /// <summary>
    /// Gets the 17.03 decimal representation of the New Total Revenue Amount (UNCL 5025)
    /// </summary>
    public double NewTotalRevenueAmount { get { return m_NewTotalRevenueAmount; } }

    internal UkcresTaxHeaderSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }

    /// <summary>
    /// Parses the content of the UKCRES Tax Header Segment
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

        switch (elements[0].Trim())
        {
          case "TAX":
            ParseTaxSegmentData(elements);
            break;
          case "MOA":
            var subElements = EdiSplitter.SplitElementExact(elements[1], CharacterSet, 2);
            ParseMoaSegmentData(subElements);
            break;
          default:
            throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
        }
      }
      #endregion
    }

    /// <summary>
    /// Parses the Tax data from the segment
    /// </summary>
    /// <param name="elements">The tax segment elements to be parsed</param>
    private void ParseTaxSegmentData(string[] elements)
    {
      if (elements.Length < 3)
      {
        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
      }

      m_TaxType = elements[2].Trim();
      if (elements.Length == 4)
      {
        m_MethodOfPayment = elements[3].Trim();
      }
    }

    /// <summary>
    /// Parses the Monetary Amounts from the segment
    /// </summary>
    /// <param name="components">The Monetary Amount segment elements to be parsed</param>
    private void ParseMoaSegmentData(string[] components)
    {
      switch (components[0].Trim())
      {
        case "55":
          m_OldTotalRevenueAmount = Convert.ToDouble(components[1].Trim(), CultureInfo.InvariantCulture);
          break;
        case "161":
          m_NewTotalRevenueAmount = Convert.ToDouble(components[1].Trim(), CultureInfo.InvariantCulture);
          break;
        default:
          throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
      }
    }
  }
}
