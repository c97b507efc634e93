/*
 * Builds the rate description lines of an FWB message. When the header carries explicit rate
 * detail FWB data, that data goes to FwbRtdSegmentFromFwbDataPopulator and nothing else runs.
 * Otherwise the nature and quantity of goods text is cut into twelve slots of at most 20
 * characters, and up to eleven rating detail lines are paired with those slots. Each pair becomes
 * one rate line container, which is added only if it is not empty. The text is marked as a
 * consolidation or a goods description depending on the header's parent type.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
  /// <summary>
  /// A FwbRtd populator.
  /// The populator populated the <see cref="RateDescriptionSegment"/> segment with a 
  /// <see cref="IAirWaybillHeader"/> domain object.
  /// </summary>
  public class FwbRtdPopulator
  {
    internal void PopulateMessage(RateDescriptionSegment segment, IAirWaybillHeader airWaybillHeader)
    {
      // Explicit FWB rate data takes priority over the computed rating lines, and the early return
      // keeps the two paths from both adding lines.
      if (airWaybillHeader.FwbData?.RateDetailFwbData != null)
      {
        var rateDescriptionSegmentPopulator = new FwbRtdSegmentFromFwbDataPopulator();
        rateDescriptionSegmentPopulator.PopulateMessage(segment, airWaybillHeader.FwbData.RateDetailFwbData);
        return;
      }

      var ratingDetail = airWaybillHeader.RatingDetail;
      // Apostrophes, slashes and colons are stripped before the length cut, so the 240-character
      // limit applies to the cleaned text.
      var natureAndQuantityOfGoods = string.IsNullOrEmpty(airWaybillHeader.NatureAndQuantityOfGoods) ? string.Empty : RemoveInvalidCharacters(airWaybillHeader.NatureAndQuantityOfGoods);
      // 240 equals the twelve 20-character slots built later, but newline characters count toward
      // it and short lines use up whole slots, so not all of the kept text necessarily fits.
      natureAndQuantityOfGoods = natureAndQuantityOfGoods.Length <= 240 ? natureAndQuantityOfGoods : natureAndQuantityOfGoods.Substring(0, 240);
      // Parent is cast to IEntityIdentifier without a check, and its EntityType string is compared
      // with the interface name "IConsolidation".
      var isConsolidation = ((IEntityIdentifier)airWaybillHeader.Parent).EntityType.Equals(typeof(IConsolidation).Name);

      SetRatingLines(segment, ratingDetail, natureAndQuantityOfGoods, isConsolidation);
    }

    private string RemoveInvalidCharacters(string natureAndQuantityOfGoods)
    {
      return new StringBuilder(natureAndQuantityOfGoods).Replace("\'", string.Empty).Replace("/", string.Empty).Replace(":", string.Empty).ToString();
    }

    private void SetRatingLines(RateDescriptionSegment segment, IRatingDetail ratingDetail, string natureAndQuantityOfGoods, bool isConsolidation)
    {
      // Without rating detail every slot is still tried, so the goods text alone can produce
      // description-only rate lines.
      if (ratingDetail == null)
      {
        SetRatingLinesForEmptyRatingDetail(segment, natureAndQuantityOfGoods, isConsolidation);
        return;
      }

      var splitNqog = GetSplitNatureAndQuantityOfGoods(natureAndQuantityOfGoods);

      // Text slot n pairs with RatingDetail n. The first pairing whose container turns out empty
      // ends the chain, so no later rating lines are sent after a gap.
      if (!SetRatingLine(segment, ratingDetail.RatingDetail1, splitNqog[0], isConsolidation)) return;
      if (!SetRatingLine(segment, ratingDetail.RatingDetail2, splitNqog[1], isConsolidation)) return;
      if (!SetRatingLine(segment, ratingDetail.RatingDetail3, splitNqog[2], isConsolidation)) return;
      if (!SetRatingLine(segment, ratingDetail.RatingDetail4, splitNqog[3], isConsolidation)) return;
      if (!SetRatingLine(segment, ratingDetail.RatingDetail5, splitNqog[4], isConsolidation)) return;
      if (!SetRatingLine(segment, ratingDetail.RatingDetail6, splitNqog[5], isConsolidation)) return;
      if (!SetRatingLine(segment, ratingDetail.RatingDetail7, splitNqog[6], isConsolidation)) return;
      if (!SetRatingLine(segment, ratingDetail.RatingDetail8, splitNqog[7], isConsolidation)) return;
      if (!SetRatingLine(segment, ratingDetail.RatingDetail9, splitNqog[8], isConsolidation)) return;
      if (!SetRatingLine(segment, ratingDetail.RatingDetail10, splitNqog[9], isConsolidation)) return;
      if (!SetRatingLine(segment, ratingDetail.RatingDetail11, splitNqog[10], isConsolidation)) return;
      SetRatingLine(segment, null, splitNqog[11], isConsolidation);
    }

    private void SetRatingLinesForEmptyRatingDetail(RateDescriptionSegment segment, string natureAndQuantityOfGoods, bool isConsolidation)
    {
      var splitNqog = GetSplitNatureAndQuantityOfGoods(natureAndQuantityOfGoods);

      SetRatingLine(segment, null, splitNqog[0], isConsolidation);
      SetRatingLine(segment, null, splitNqog[1], isConsolidation);
      SetRatingLine(segment, null, splitNqog[2], isConsolidation);
      SetRatingLine(segment, null, splitNqog[3], isConsolidation);
      SetRatingLine(segment, null, splitNqog[4], isConsolidation);
      SetRatingLine(segment, null, splitNqog[5], isConsolidation);
      SetRatingLine(segment, null, splitNqog[6], isConsolidation);
      SetRatingLine(segment, null, splitNqog[7], isConsolidation);
      SetRatingLine(segment, null, splitNqog[8], isConsolidation);
      SetRatingLine(segment, null, splitNqog[9], isConsolidation);
      SetRatingLine(segment, null, splitNqog[10], isConsolidation);
      SetRatingLine(segment, null, splitNqog[11], isConsolidation);
    }

    private string[] GetSplitNatureAndQuantityOfGoods(string natureAndQuantityOfGoods)
    {
      // Splits on each character of Environment.NewLine (on Windows both CR and LF) and drops
      // empty entries, so blank lines never take a slot.
      var commodityLines = natureAndQuantityOfGoods.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
      // Fixed at 12 entries to match the twelve SetRatingLine calls; unused entries stay null,
      // which SetRateDescriptionDetails treats as no text.
      var natureAndQuantityOfGoodsByLine = new string[12];
      var count = 0;

      foreach (var commodityLine in commodityLines)
      {
        // Example: a 45-character line gives 3 partitions, namely characters 0-19, characters
        // 20-39 and the last 5 from 40; a 40-character line also gives 3, the last of length 0.
        var numberOfPartitions = (commodityLine.Length/20) + 1;

        for (var i = 0; i < numberOfPartitions; i++)
        {
          var str = i == numberOfPartitions - 1 ? commodityLine.Substring(i * 20, commodityLine.Length % 20) : commodityLine.Substring(i * 20, 20);

          // Drops the zero-length tail produced when a line's length is an exact multiple of 20.
          if (string.IsNullOrEmpty(str))
          {
            continue;
          }

          natureAndQuantityOfGoodsByLine[count] = str;
          count++;

          if (count >= 12)
          {
            break;
          }
        }

        // The inner break only leaves the current line; this break stops reading further lines
        // once all twelve slots are used.
        if (count >= 12)
        {
          break;
        }
      }
      return natureAndQuantityOfGoodsByLine;
    }

    private bool SetRatingLine(RateDescriptionSegment segment, IRatingDetailLine ratingLine, string natureAndQuantityOfGoods, bool isConsolidation)
    {
      var rateLineContainer = new RateLineContainer();

      // A null rating line still yields a container, so the text slot alone can form a rate line.
      if (ratingLine != null)
      {
        SetNumberOfPiecesOrRcpDetails(ratingLine, rateLineContainer);
        SetGrossWeightDetails(ratingLine, rateLineContainer);
        SetRateClassDetails(ratingLine, rateLineContainer);
        SetCommodityItemNumberDetails(ratingLine, rateLineContainer);
        SetChargeableWeightDetails(ratingLine, rateLineContainer);
        SetRateChargeDetails(ratingLine, rateLineContainer);
        SetTotalDetails(ratingLine, rateLineContainer);
        SetDimensions(ratingLine, rateLineContainer);
      }

      SetRateDescriptionDetails(rateLineContainer, natureAndQuantityOfGoods, isConsolidation);
      // Empty containers are not added, and the false result lets SetRatingLines stop its chain.
      if (rateLineContainer.IsEmpty()) return false;
      segment.AddRateLine(rateLineContainer);
      return true;
    }

    private void SetNumberOfPiecesOrRcpDetails(IRatingDetailLine ratingLine, RateLineContainer rateLineContainer)
    {
      if (string.IsNullOrEmpty(ratingLine.Pieces))
      {
        return; 
      }
      int partsOrRcpDetails;
      // Numeric piece counts such as "5" go in as the integer 5; any value that does not parse as
      // an int is kept as the raw string.
      rateLineContainer.NumberOfPiecesOrRcpDetails = int.TryParse(ratingLine.Pieces, out partsOrRcpDetails)
                                                       ? new NumberOfPiecesRcpDetailsElement(partsOrRcpDetails)
                                                       : new NumberOfPiecesRcpDetailsElement(ratingLine.Pieces);
    }

    private void SetGrossWeightDetails(IRatingDetailLine ratingLine, RateLineContainer rateLineContainer)
    {
      // Gross weight needs both the value and a unit of measure, and only the first character of
      // the unit is used as the weight code.
      if (!ratingLine.GrossWeight.HasValue || string.IsNullOrEmpty(ratingLine.UnitOfMeasure))
      { 
        return;
      }

      var grossWeight = Convert.ToChar(ratingLine.UnitOfMeasure.Substring(0, 1));
      rateLineContainer.GrossWeightDetails = new GrossWeightDetailsElement(grossWeight, ratingLine.GrossWeight.Value);
    }

    private void SetRateClassDetails(IRatingDetailLine ratingLine, RateLineContainer rateLineContainer)
    {
      if (string.IsNullOrEmpty(ratingLine.WeightClassCode)) 
      {
        return;
      }
      rateLineContainer.RateClassDetails = new RateClassDetailsElement(Convert.ToChar(ratingLine.WeightClassCode.Substring(0, 1)));
    }

    private void SetCommodityItemNumberDetails(IRatingDetailLine ratingLine, RateLineContainer rateLineContainer)
    {
      if (string.IsNullOrEmpty(ratingLine.Commodity)) 
      {
        return;
      }

      // Three commodity shapes are accepted. Four to seven digits go in as an integer ("12345"
      // becomes 12345). One digit plus up to two capital letters goes in as text. One capital
      // letter plus 1 to 3 digits is split into letter and number ("A12" becomes 'A' and 12). Any
      // other value sets no commodity item.
      if (RegexLibrary.TestValid("^[0-9]{4,7}$", ratingLine.Commodity))
      {
        rateLineContainer.CommodityItemNumberDetails = new CommodityItemNumberDetailsElement(int.Parse(ratingLine.Commodity));
      }
      else if (RegexLibrary.TestValid("^[0-9]{1}[A-Z]{0,2}$", ratingLine.Commodity))
      {
        rateLineContainer.CommodityItemNumberDetails = new CommodityItemNumberDetailsElement(ratingLine.Commodity);
      }
      else if (RegexLibrary.TestValid("^[A-Z]{1}[0-9]{1,3}$", ratingLine.Commodity))
      {
        var tariffValue = int.Parse(ratingLine.Commodity.Substring(1, ratingLine.Commodity.Length - 1));
        rateLineContainer.CommodityItemNumberDetails = new CommodityItemNumberDetailsElement(Convert.ToChar(ratingLine.Commodity.Substring(0, 1)), tariffValue);
      }
    }

    private void SetChargeableWeightDetails(IRatingDetailLine ratingLine, RateLineContainer rateLineContainer)
    {
      if (!ratingLine.ChargableWeight.HasValue) 
      {
        return;
      }
      rateLineContainer.ChargeableWeightDetails = new ChargeableWeightDetailsElement(ratingLine.ChargableWeight.Value);
    }

    private void SetRateChargeDetails(IRatingDetailLine ratingLine, RateLineContainer rateLineContainer)
    {
      // Rate per kilo takes precedence, and the flat charge is used only when no rate per kilo is
      // set.
      if (ratingLine.RatePerKilo.HasValue)
      {
        rateLineContainer.RateChargeDetails = new RateChargeDetailsElement(ratingLine.RatePerKilo.Value);
        return;
      }

      if (ratingLine.Charge.HasValue)
      {
        rateLineContainer.RateChargeDetails = new RateChargeDetailsElement(ratingLine.Charge.Value);
      }
    }

    private void SetTotalDetails(IRatingDetailLine ratingLine, RateLineContainer rateLineContainer)
    {
      if (!ratingLine.Total.HasValue) 
      {
        return;
      }
      rateLineContainer.TotalDetails = new TotalDetailsElement(ratingLine.Total.Value);
    }

    private void SetRateDescriptionDetails(RateLineContainer rateLineContainer, string natureAndQuantityOfGoods, bool isConsolidation)
    {
      if (string.IsNullOrEmpty(natureAndQuantityOfGoods)) 
      {
        return;
      }

      // The same text becomes a consolidation element for consolidation parents and a goods
      // description element otherwise, never both.
      if (isConsolidation)
      {
        rateLineContainer.DescriptionType = new ConsolidationElement(natureAndQuantityOfGoods);
        return;
      }

      rateLineContainer.DescriptionType = new GoodsDescriptionElement(natureAndQuantityOfGoods);
    }

    private void SetDimensions(IRatingDetailLine ratingLine, RateLineContainer rateLineContainer)
    {
      if (ratingLine == null || IsRatingLineEmpty(ratingLine))
      {
        return;
      }
      // An empty dimensions element is attached to every rating line that has at least one of the
      // nine fields checked below set.
      rateLineContainer.Dimensions = new DimensionsElement();
    }

    private bool IsRatingLineEmpty(IRatingDetailLine ratingLine)
    {
      // A line counts as empty only when all nine scalar fields are absent or empty.
      if (!ratingLine.ChargableWeight.HasValue && !ratingLine.Charge.HasValue && string.IsNullOrEmpty(ratingLine.Commodity)
        && !ratingLine.GrossWeight.HasValue && string.IsNullOrEmpty(ratingLine.Pieces) && !ratingLine.RatePerKilo.HasValue
        && !ratingLine.Total.HasValue && string.IsNullOrEmpty(ratingLine.UnitOfMeasure) && string.IsNullOrEmpty(ratingLine.WeightClassCode))
      {
        return true;
      }

      return false;
    }
  }
}
