/*
 * Builds a rate description segment from FWB rate detail data, with one container for each rate
 * detail line. Each line can supply rate figures, one description detail and a service code. When
 * one of a pair or triple of alternative sources is present, the first one present fills the
 * matching container element. An optional additional description detail goes last, in a container
 * of its own. Each value is copied to its container element as it is, and the only change is
 * cutting code strings to their first character.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements;


namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    internal class FwbRtdSegmentFromFwbDataPopulator
    {
        internal void PopulateMessage(RateDescriptionSegment segment, IFwbRateDetailData rateDetailData)
        {
            // RateDetailLines is enumerated without a null check, so the caller must supply a
            // collection, even an empty one.
            foreach (var rateLine in rateDetailData.RateDetailLines)
            {
                // A fresh container for each line keeps one line's values from carrying into the
                // next.
                var rateLineContainer = new RateLineContainer();

                if (rateLine.FwbRateDetailLineRateDetail != null)
                {
                    MapRateLineRateDetail(rateLine.FwbRateDetailLineRateDetail, rateLineContainer);
                }

                if (rateLine.FwbRateDetailLineRateDescriptionDetail != null)
                {
                    MapRateLineDescriptionDetail(rateLine.FwbRateDetailLineRateDescriptionDetail, rateLineContainer);
                }

                if (!string.IsNullOrEmpty(rateLine.ServiceCode))
                {
                    // Only the first character of the service code is kept, so "XY" becomes 'X'.
                    rateLineContainer.ServiceCodeDetails = new ServiceCodeDetailsElement(Convert.ToChar(rateLine.ServiceCode.Substring(0, 1)));
                }

                // A container is added even when none of the three sources set anything, so the
                // line count matches RateDetailLines.
                segment.AddRateLine(rateLineContainer);
            }

            // The extra description follows all rate lines and has no rate figures, because only
            // the description mapping runs for it.
            if (rateDetailData.AdditionalRateDetailLineDescriptionDetail != null)
            {
                var rateLineContainer = new RateLineContainer();
                MapRateLineDescriptionDetail(rateDetailData.AdditionalRateDetailLineDescriptionDetail, rateLineContainer);
                segment.AddRateLine(rateLineContainer);
            }
        }

        /// <summary>
        /// Each mapper writes a different container property and leaves it unset when its source is
        /// absent, so the order of these calls does not change the result.
        /// </summary>
        private static void MapRateLineRateDetail(IFwbRateDetailLineRateDetail rateDetail, RateLineContainer rateLineContainer)
        {
            MapNumberOfPiecesOrRcpDetails(rateDetail, rateLineContainer);
            MapGrossWeight(rateDetail, rateLineContainer);
            MapRateClassDetails(rateDetail, rateLineContainer);
            MapCommodityItemNumberDetails(rateDetail, rateLineContainer);
            MapChargeableWeight(rateDetail, rateLineContainer);
            MapRateChargeDetails(rateDetail, rateLineContainer);
            MapTotalChargeAmount(rateDetail, rateLineContainer);
        }

        private static void MapNumberOfPiecesOrRcpDetails(IFwbRateDetailLineRateDetail rateDetail, RateLineContainer rateLineContainer)
        {
            if (rateDetail.NumberOfPieces != null)
            {
                // A piece count takes precedence. The rate combination point is used only when the
                // count is null.
                rateLineContainer.NumberOfPiecesOrRcpDetails = new NumberOfPiecesRcpDetailsElement(rateDetail.NumberOfPieces.Value);
            }
            else if (!string.IsNullOrEmpty(rateDetail.RateCombinationPoint))
            {
                rateLineContainer.NumberOfPiecesOrRcpDetails = new NumberOfPiecesRcpDetailsElement(rateDetail.RateCombinationPoint);
            }
        }

        private static void MapGrossWeight(IFwbRateDetailLineRateDetail rateDetail, RateLineContainer rateLineContainer)
        {
            if (rateDetail.GrossWeight != null)
            {
                // An empty weight code defaults to 'K'; otherwise its first letter is used, so
                // "LB" gives 'L'.
                var unitOfMeasureCode = string.IsNullOrEmpty(rateDetail.WeightCode) ? 'K' : Convert.ToChar(rateDetail.WeightCode.Substring(0, 1));
                rateLineContainer.GrossWeightDetails = new GrossWeightDetailsElement(unitOfMeasureCode, rateDetail.GrossWeight.Value);
            }
        }

        private static void MapRateClassDetails(IFwbRateDetailLineRateDetail rateDetail, RateLineContainer rateLineContainer)
        {
            if (!string.IsNullOrEmpty(rateDetail.RateClassCode))
            {
                // Only the leading character of the rate class code reaches the element.
                rateLineContainer.RateClassDetails = new RateClassDetailsElement(Convert.ToChar(rateDetail.RateClassCode.Substring(0, 1)));
            }
        }

        private static void MapCommodityItemNumberDetails(IFwbRateDetailLineRateDetail rateDetail, RateLineContainer rateLineContainer)
        {
            // The sources are tried in order: commodity item number, then ULD rate class type,
            // then basis with percentage. The first one present wins.
            if (rateDetail.CommodityItemNumber != null)
            {
                rateLineContainer.CommodityItemNumberDetails = new CommodityItemNumberDetailsElement(rateDetail.CommodityItemNumber.Value);
            }
            else if (!string.IsNullOrEmpty(rateDetail.UldRateClassType))
            {
                rateLineContainer.CommodityItemNumberDetails = new CommodityItemNumberDetailsElement(rateDetail.UldRateClassType);
            }
            else if (!string.IsNullOrEmpty(rateDetail.RateClassCodeBasis) && (rateDetail.ClassRatePercentage != null))
            {
                // This case needs both the basis and the percentage. Either one alone sets no
                // element.
                rateLineContainer.CommodityItemNumberDetails = new CommodityItemNumberDetailsElement(Convert.ToChar(rateDetail.RateClassCodeBasis.Substring(0, 1)), rateDetail.ClassRatePercentage.Value);
            }
        }

        private static void MapChargeableWeight(IFwbRateDetailLineRateDetail rateDetail, RateLineContainer rateLineContainer)
        {
            if (rateDetail.ChargeableWeight != null)
            {
                rateLineContainer.ChargeableWeightDetails = new ChargeableWeightDetailsElement(rateDetail.ChargeableWeight.Value);
            }
        }

        private static void MapRateChargeDetails(IFwbRateDetailLineRateDetail rateDetail, RateLineContainer rateLineContainer)
        {
            if (rateDetail.RateOrCharge != null)
            {
                // The rate or charge takes precedence over the discount. The discount is used only
                // when the rate or charge is null.
                rateLineContainer.RateChargeDetails = new RateChargeDetailsElement(rateDetail.RateOrCharge.Value);
            }
            else if (rateDetail.RateChargeDiscount != null)
            {
                rateLineContainer.RateChargeDetails = new RateChargeDetailsElement(rateDetail.RateChargeDiscount.Value);
            }
        }

        private static void MapTotalChargeAmount(IFwbRateDetailLineRateDetail rateDetail, RateLineContainer rateLineContainer)
        {
            // The total charge amount takes precedence over the total discount amount.
            if (rateDetail.TotalChargeAmount != null)
            {
                rateLineContainer.TotalDetails = new TotalDetailsElement(rateDetail.TotalChargeAmount.Value);
            }
            else if (rateDetail.TotalDiscountAmount != null)
            {
                rateLineContainer.TotalDetails = new TotalDetailsElement(rateDetail.TotalDiscountAmount.Value);
            }
        }

        private void MapRateLineDescriptionDetail(IFwbRateDetailLineDescriptionDetail descriptionDetail, RateLineContainer rateLineContainer)
        {
            // Each description detail fills one container property chosen by its type. Goods
            // description and consolidation share DescriptionType, so the one written last would
            // replace the other.
            switch (descriptionDetail.FwbRateLineDescriptionType)
            {
                case FwbRateLineDescription.GoodsDescription:
                    {
                        rateLineContainer.DescriptionType = new GoodsDescriptionElement(descriptionDetail.GoodsDescription);
                        break;
                    }
                case FwbRateLineDescription.Consolidation:
                    {
                        rateLineContainer.DescriptionType = new ConsolidationElement(descriptionDetail.Consolidation);
                        break;
                    }
                case FwbRateLineDescription.Dimensions:
                    {
                        rateLineContainer.Dimensions = CreateDimensions(descriptionDetail.RateDetailLineDimension);
                        break;
                    }
                case FwbRateLineDescription.Volume:
                    {
                        rateLineContainer.Volume = CreateVolume(descriptionDetail.RateDetailLineVolume);
                        break;
                    }
                case FwbRateLineDescription.UldNumber:
                    {
                        rateLineContainer.UldNumber = CreateUldNumber(descriptionDetail.RateDetailLineUldNumber);
                        break;
                    }
                case FwbRateLineDescription.ShippersLoadAndCount:
                    {
                        rateLineContainer.ShippersLoadAndCount = CreateShippersLoadAndCount(descriptionDetail.ShippersLoadAndCount);
                        break;
                    }
                case FwbRateLineDescription.HarmonisedCommodityCode:
                    {
                        rateLineContainer.HarmonisedCommodityCode = new HarmonisedCommodityCodeElement(descriptionDetail.HarmonisedCommodityCode);
                        break;
                    }
                case FwbRateLineDescription.CountryOfOriginOfGoods:
                    {
                        rateLineContainer.CountryOfOriginOfGoods = CreateCountryOfOriginOfGoods(descriptionDetail.CountryOfOriginOfGoods);
                        break;
                    }
                // None leaves the container without a description but still lets it be added.
                case FwbRateLineDescription.None:
                    {
                        break;
                    }
                default:
                    {
                        // An enum value not listed here stops the whole segment build with an
                        // exception instead of being skipped.
                        throw new ArgumentOutOfRangeException();
                    }
            }
        }

        private DimensionsElement CreateDimensions(IFwbRateDetailLineDimension rateDetailLineDimension)
        {
            // With no weight code, the qualifier is passed as null rather than a default letter,
            // unlike the 'K' default used for gross weight.
            char? unitofMeasureQualifierCode =
                string.IsNullOrEmpty(rateDetailLineDimension.WeightCode)
                    ? new char?()
                    : Convert.ToChar(rateDetailLineDimension.WeightCode.Substring(0, 1));
            // When NoDimensionsAvailable is set, "NDA" replaces the measurement unit code, while
            // the other dimension values are still passed through.
            string measurementIndicator = rateDetailLineDimension.NoDimensionsAvailable
                                              ? "NDA"
                                              : rateDetailLineDimension.MeasurementUnitCode;

            return new DimensionsElement(
                unitofMeasureQualifierCode,
                rateDetailLineDimension.Weight,
                measurementIndicator,
                rateDetailLineDimension.LengthDimension,
                rateDetailLineDimension.WidthDimension,
                rateDetailLineDimension.HeigthDimension,
                rateDetailLineDimension.NumberOfPieces);
        }

        /// <summary>
        /// The volume detail must not be null here, because its members are read directly.
        /// </summary>
        private VolumeElement CreateVolume(IFwbRateDetailLineVolume fwbRateDetailLineVolume)
        {
            return new VolumeElement(fwbRateDetailLineVolume.VolumeCode,
                                     fwbRateDetailLineVolume.VolumeAmount);
        }

        /// <summary>
        /// The ULD number detail must not be null here; its type, serial number and owner code are
        /// passed straight through.
        /// </summary>
        private UldNumberElement CreateUldNumber(IFwbRateDetailLineUldNumber rateDetailLineUldNumber)
        {
            return new UldNumberElement(rateDetailLineUldNumber.UldType,
                                        rateDetailLineUldNumber.UldSerialNumber,
                                        rateDetailLineUldNumber.UldOwnerCode);
        }

        private ShippersLoadAndCountElement CreateShippersLoadAndCount(int? shippersLoadAndCount)
        {
            // A null count gives a null element, so the container's ShippersLoadAndCount stays
            // empty.
            if (shippersLoadAndCount == null)
            {
                return null;
            }
            return new ShippersLoadAndCountElement((int)shippersLoadAndCount);
        }

        private CountryOfOriginOfGoodsElement CreateCountryOfOriginOfGoods(Common.Domain.Entities.Lookup.ICountryLookup countryOfOriginOfGoods)
        {
            // A missing country gives a null element. Otherwise only the country's IsoCode is
            // carried.
            if (countryOfOriginOfGoods == null)
            {
                return null;
            }
            return new CountryOfOriginOfGoodsElement(countryOfOriginOfGoods.IsoCode);
        }
    }
}
