/*
 * Collects up to twelve rate lines and writes them as the RTD block. AddRateLine enforces the
 * count and requires the twelfth line to carry only description-type data. BuildSegment numbers
 * the lines from 1 and writes each line's amount elements, then its description elements, ending
 * each group with its own newline. It may then append one extra numbered line holding the first
 * rate line's dimensions. Only the first line of the block starts with the RTD tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class RateDescriptionSegment
    {
        /// <summary>
        /// The lines are kept in insertion order, and each line's index plus one becomes its rate
        /// line number.
        /// </summary>
        private readonly IList<RateLineContainer> m_RateLines = new List<RateLineContainer>();
        private RateLineContainer m_CurrentRateLineContainer;
        private StringBuilder m_DescriptionTypeBuilder;

        public void AddRateLine(RateLineContainer rateLineContainer)
        {
            // IsEmpty is called first, so a null container fails with a NullReferenceException
            // rather than this InvalidOperationException.
            if(rateLineContainer.IsEmpty())
            {
                throw new InvalidOperationException("Cannot add an empty Rate Line");
            }
            if(m_RateLines.Count == 12)
            {
                throw new InvalidOperationException("Maximum number of Rate Lines reached");
            }
            // Only the twelfth line, which is added while eleven are held, is checked against the
            // description-only rule.
            if(m_RateLines.Count == 11 && !ValidateTwelthRateLine(rateLineContainer))
            {
                throw new InvalidOperationException("12th Rate Line can only have a Description Type elemnent");
            }

            m_RateLines.Add(rateLineContainer);
        }

        /// <summary>
        /// Returns false when the line has none of the description-group elements. Otherwise it
        /// returns true only if every amount element and ServiceCodeDetails are null. So a line
        /// with just a GoodsDescriptionElement passes, while one that also has TotalDetails fails.
        /// </summary>
        private bool ValidateTwelthRateLine(RateLineContainer rateLineContainer)
        {
            if(rateLineContainer.DescriptionType == null 
                && rateLineContainer.Dimensions == null && rateLineContainer.Volume == null && rateLineContainer.UldNumber == null && rateLineContainer.ShippersLoadAndCount == null
                && rateLineContainer.HarmonisedCommodityCode == null && rateLineContainer.CountryOfOriginOfGoods == null)
            {
                return false;
            }
            return (rateLineContainer.NumberOfPiecesOrRcpDetails == null
                && rateLineContainer.GrossWeightDetails == null && rateLineContainer.RateClassDetails == null
                && rateLineContainer.CommodityItemNumberDetails == null && rateLineContainer.ChargeableWeightDetails == null
                && rateLineContainer.RateChargeDetails == null && rateLineContainer.TotalDetails == null && rateLineContainer.ServiceCodeDetails == null);
        }

        internal void BuildSegment(StringBuilder message)
        {
            // The tag is written even when there are no rate lines, giving a bare "RTD" with no
            // newline.
            message.Append("RTD");
            // This is computed before the loop from the first rate line only, and is empty when
            // there is no line or it has no Dimensions.
            var dimensionStr = GetDimensions();
            var dimensionsOnLastRateLine = false;
            for(var i = 0; i < m_RateLines.Count; i++)
            {
                const string elementDelimiter = "/";
                message.Append(elementDelimiter);
                // For example, a first line with 2 pieces, K 100.5 and goods text gives
                // "RTD/1/P2/K100.5", a newline, "/NG/text" and a newline, so the number and the
                // amounts share a line.
                message.Append(i + 1);
                var amounts = new StringBuilder();
                var rateLine = m_RateLines[i];
                m_CurrentRateLineContainer = rateLine;

                if(rateLine.NumberOfPiecesOrRcpDetails != null)
                {
                    amounts.Append(rateLine.NumberOfPiecesOrRcpDetails.BuildElement());
                }
                if(rateLine.GrossWeightDetails != null)
                {
                    amounts.Append(rateLine.GrossWeightDetails.BuildElement());
                }
                if(rateLine.RateClassDetails != null)
                {
                    amounts.Append(rateLine.RateClassDetails.BuildElement());
                }
                if(rateLine.CommodityItemNumberDetails != null)
                {
                    amounts.Append(rateLine.CommodityItemNumberDetails.BuildElement());
                }
                if(rateLine.ChargeableWeightDetails != null)
                {
                    amounts.Append(rateLine.ChargeableWeightDetails.BuildElement());
                }
                if(rateLine.RateChargeDetails != null)
                {
                    amounts.Append(rateLine.RateChargeDetails.BuildElement());
                }
                if(rateLine.TotalDetails != null)
                {
                    amounts.Append(rateLine.TotalDetails.BuildElement());
                }

                // The amounts close their own line only when present, so a line with only
                // description elements puts them directly after its number.
                if(amounts.Length > 0)
                {
                    amounts.Append(Environment.NewLine);
                }

                var descriptionTypeBuilder = new StringBuilder();
                m_DescriptionTypeBuilder = descriptionTypeBuilder;
                if(rateLine.DescriptionType != null)
                {
                    descriptionTypeBuilder.Append(rateLine.DescriptionType.BuildElement());
                }
                // Dimensions marked NDA, in any letter case, stay off the rate line here and can
                // appear only through the extra line below.
                if(rateLine.Dimensions != null && !rateLine.Dimensions.MeasurementUnitCode.Equals("NDA", StringComparison.InvariantCultureIgnoreCase))
                {
                    descriptionTypeBuilder.Append(rateLine.Dimensions.BuildElement());
                    // Once any rate line writes real dimensions this flag is set and never reset,
                    // which suppresses the extra line.
                    dimensionsOnLastRateLine = true;
                }
                if(rateLine.Volume != null)
                {
                    descriptionTypeBuilder.Append(rateLine.Volume.BuildElement());
                }
                if(rateLine.UldNumber != null)
                {
                    descriptionTypeBuilder.Append(rateLine.UldNumber.BuildElement());
                }
                if(rateLine.ShippersLoadAndCount != null)
                {
                    descriptionTypeBuilder.Append(rateLine.ShippersLoadAndCount.BuildElement());
                }
                if(rateLine.HarmonisedCommodityCode != null)
                {
                    descriptionTypeBuilder.Append(rateLine.HarmonisedCommodityCode.BuildElement());
                }
                if(rateLine.CountryOfOriginOfGoods != null)
                {
                    descriptionTypeBuilder.Append(rateLine.CountryOfOriginOfGoods.BuildElement());
                }
                if(rateLine.ServiceCodeDetails != null)
                {
                    descriptionTypeBuilder.Append(rateLine.ServiceCodeDetails.BuildElement());
                }

                message.Append(amounts);
                message.Append(descriptionTypeBuilder);

                if(descriptionTypeBuilder.Length > 0)
                {
                    message.Append(Environment.NewLine);
                }
            }

            //add the Dimensions on an extra rate line
            if((String.IsNullOrEmpty(dimensionStr)) ||
               dimensionsOnLastRateLine)
            {
                return;
            }
            // The extra line is numbered one past the last rate line; with three lines whose first
            // holds the default DimensionsElement, it reads "/4/ND//NDA".
            message.Append("/");
            message.Append(m_RateLines.Count + 1);
            message.Append(dimensionStr);
            message.Append(Environment.NewLine);
        }

        private string GetDimensions()
        {
            if (m_RateLines.Count < 1)
            {
                return string.Empty;
            }
            // Index 0 is the first rate line added.
            var lastRateLine = m_RateLines[0];
            return lastRateLine.Dimensions != null ? lastRateLine.Dimensions.BuildElement() : string.Empty;

        }
    }
}
