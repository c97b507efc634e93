/*
 * Turns one CUSRES CST segment group into an item number, item tax lines and revenue amounts. The
 * group is split into segments, and each is routed by its three-letter tag. A TAX with function
 * "1" lets MOA 161 segments into a buffer that is turned into CusresItemTaxLineSegment objects
 * after the loop. A TAX with function "5" lets other MOA segments be stored, by qualifier, in one
 * of seven revenue fields. Any other tag or function, or an MOA seen before the TAX that permits
 * it, throws EdiMessageException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
  /// <summary>
  /// The CST Segment for the CUSRES message
  /// </summary>
  [Serializable]
  public class CusresCstSegment : AbstractSegmentBase
  {
    private string m_ItemNumber;

    private CusresItemRevenueSegment m_Licence;

    private CusresItemRevenueSegment m_ValueForDuty;

    private CusresItemRevenueSegment m_DutyPayable;

    private CusresItemRevenueSegment m_ValueForVat;

    private CusresItemRevenueSegment m_VatPayable;

    private CusresItemRevenueSegment m_StatisticalValue;

    private CusresItemRevenueSegment m_Price;

    /// <summary>
    /// Filled only by ParseItemTaxLineSegmentGroup and never cleared by ParseSegment, so parsing
    /// twice on one instance adds to the earlier entries.
    /// </summary>
    private readonly Collection<CusresItemTaxLineSegment> m_ItemTaxValues = new Collection<CusresItemTaxLineSegment>();

    /// <summary>
    /// Exposes the Price data element
    /// </summary>

    public CusresItemRevenueSegment Price { get { return m_Price; } }

    /// <summary>
    /// Exposes the Statistical value
    /// </summary>
    public CusresItemRevenueSegment StatisticalValue { get { return m_StatisticalValue; } }

    /// <summary>
    /// Exposes the VAT Payable value
    /// </summary>
    public CusresItemRevenueSegment VatPayable { get { return m_VatPayable; } }

    /// <summary>
    /// Exposes the Value for VAT value
    /// </summary>
    public CusresItemRevenueSegment ValueForVat { get { return m_ValueForVat; } }

    /// <summary>
    /// Exposes the Duty Payable value
    /// </summary>
    public CusresItemRevenueSegment DutyPayable { get { return m_DutyPayable; } }

    /// <summary>
    /// Exposes the Value for Duty value
    /// </summary>
    public CusresItemRevenueSegment ValueForDuty { get { return m_ValueForDuty; } }

    /// <summary>
    /// Exposes the Licence value
    /// </summary>
    public CusresItemRevenueSegment Licence { get { return m_Licence; } }


    /// <summary>
    /// Exposes the ItemTaxValues collection
    /// </summary>
    public ReadOnlyCollection<CusresItemTaxLineSegment> ItemTaxValues { get { return new ReadOnlyCollection<CusresItemTaxLineSegment>(m_ItemTaxValues); } }

    /// <summary>
    /// Returns the Item Number
    /// </summary>
    public string ItemNumber { get { return m_ItemNumber; } }

    internal CusresCstSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }

    /// <summary>
    /// Implements parsing the content of this segment
    /// </summary>
    public override void ParseSegment(string segment)
    {
      #region Guard against invalid or missing segment data

      if (string.IsNullOrEmpty(segment))
      {
        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
      }

      // Once set, these flags stay set for the rest of the group. An MOA is accepted only if a
      // matching TAX came earlier, so segment order matters.
      var itemTaxMessageFunction = false;
      var hasEntries = false;

      // Buffers each function-1 TAX and each MOA 161 segment in arrival order. Pairing is deferred
      // until the whole group has been read.
      var itemTaxData = new List<string>();

      var components = EdiSplitter.SplitMessage(segment, CharacterSet);
      foreach (var component in components)
      {
        // The tag is the first three characters, so a segment shorter than three characters makes
        // Substring throw ArgumentOutOfRangeException rather than EdiMessageException.
        var code = component.Substring(0, 3);
        switch (code)
        {
          case "CST":
            m_ItemNumber = GetItemNumber(component);
            break;
          case "TAX":
            // Function "1" marks item tax lines; function "5" only enables the revenue MOAs that
            // follow and is not itself stored.
            var baseElements = EdiSplitter.SplitSegmentMinimum(component, CharacterSet, 2);
            if (baseElements[1].Trim() == "1")
            {
              itemTaxMessageFunction = true;
              itemTaxData.Add(component);
            }
            else if (baseElements[1].Trim() == "5")
            {
              hasEntries = true;
            }
            else
            {
              throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            break;
          case "MOA":
            var elements = EdiSplitter.SplitSegment(component, CharacterSet);
            // The qualifier is matched as a prefix of the whole first element. For example,
            // "161:25.00" is buffered as item tax only after a function-1 TAX, and otherwise
            // throws.
            if ((elements[1].StartsWith("161", StringComparison.CurrentCulture)) && itemTaxMessageFunction)
            {
              itemTaxData.Add(component);
            }
            else if ((!(elements[1].StartsWith("161", StringComparison.CurrentCulture))) && hasEntries)
            {
              // A non-161 MOA after a function-5 TAX, such as "40:1000", goes to
              // ParseRevenueSegment.
              ParseRevenueSegment(component);
            }
            else
            {
              // Found the non-matching element
              throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            break;
          default:
            throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
        }
      }
      if (itemTaxData.Count > 0)
      {
        ParseItemTaxLineSegmentGroup(itemTaxData);
      }
      #endregion
    }

    /// <summary>
    /// Returns the trimmed second element of the CST segment.
    /// </summary>
    private string GetItemNumber(string segment)
    {
      var item = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
      return item[1].Trim();
    }

    /// <summary>
    /// The buffer always starts with a TAX, because an MOA 161 is added only after a function-1
    /// TAX. For [TAX, MOA, TAX], the first TAX is parsed together with its MOA and the second TAX
    /// alone. MOA entries themselves are skipped here because the TAX before them consumed them.
    /// </summary>
    private void ParseItemTaxLineSegmentGroup(List<string> taxGroup)
    {
      for (var i = 0; i < taxGroup.Count; i++)
      {
        if (taxGroup[i].StartsWith("TAX", StringComparison.CurrentCulture))
        {
          var taxSegment = new CusresItemTaxLineSegment(CharacterSet);
          if ((taxGroup.Count > (i + 1)) && (taxGroup[i + 1].StartsWith("MOA", StringComparison.CurrentCulture)))
          {
            // Both segments are joined with the character set's IS4 separator, so the line parser
            // receives the pair as one string.
            taxSegment.ParseSegment(taxGroup[i] + CharacterSet.IS4 + taxGroup[i + 1]);
          }
          else
          {
            taxSegment.ParseSegment(taxGroup[i]);
          }

          m_ItemTaxValues.Add(taxSegment);
        }
      }

    }

    /// <summary>
    /// Picks the target field from the first component of the MOA's first element, then re-parses
    /// the whole segment into a new CusresItemRevenueSegment. A repeated qualifier replaces the
    /// earlier value, and an unlisted qualifier throws.
    /// </summary>
    private void ParseRevenueSegment(string segment)
    {
      var element = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
      var subelement = EdiSplitter.SplitElementExact(element[1], CharacterSet, 2);
      switch (subelement[0].Trim())
      {
        case "159":
          m_Licence = new CusresItemRevenueSegment(CharacterSet);
          m_Licence.ParseSegment(segment);
          break;
        case "40":
          m_ValueForDuty = new CusresItemRevenueSegment(CharacterSet);
          m_ValueForDuty.ParseSegment(segment);
          break;
        case "55":
          m_DutyPayable = new CusresItemRevenueSegment(CharacterSet);
          m_DutyPayable.ParseSegment(segment);
          break;
        case "1":
          m_ValueForVat = new CusresItemRevenueSegment(CharacterSet);
          m_ValueForVat.ParseSegment(segment);
          break;
        case "150":
          m_VatPayable = new CusresItemRevenueSegment(CharacterSet);
          m_VatPayable.ParseSegment(segment);
          break;
        case "123":
          m_StatisticalValue = new CusresItemRevenueSegment(CharacterSet);
          m_StatisticalValue.ParseSegment(segment);
          break;
        case "38":
          m_Price = new CusresItemRevenueSegment(CharacterSet);
          m_Price.ParseSegment(segment);
          break;
        default:
          throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
      }
    }
  }
}
