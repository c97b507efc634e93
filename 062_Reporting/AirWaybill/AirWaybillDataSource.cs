/*
 * Flattens an air waybill header into a serializable set of preformatted strings for a report to
 * bind to. CreateFromAirWaybillHeader builds an instance and runs PopulateFromAirWaybillHeader.
 * That method copies the header's text fields and passes the routing, handling, rating-detail and
 * charges sections to helper methods. The private m_PrintAsAgreed flag is set from the charges
 * section before the rating and charge helpers run, and both of them read it to replace monetary
 * figures with a resource string. Rating rows are merged column by column through the internal
 * RatingLineColumns and RatingLineColumn types into eight multi-line strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Enum;
using System.Globalization;

namespace CYRETIX.Sequoia.Reporting.Reports.AirWaybill
{
    /// <summary>
    /// Properties are display-ready strings, plus one image, and numbers are formatted during
    /// population. A property whose source section or value is absent is left null rather than set
    /// to an empty string, except where noted below.
    /// </summary>
    [Serializable]
    public class AirWaybillDataSource
    {
        #region Page Numbers
        public int PageNumber { get; set; }
        #endregion

        #region Invoice Header Details
        public string AirWaybillPrefix { get; set; }
        public string Airport { get; set; }
        public string AirWaybillMaster { get; set; }

        /// <summary>
        /// Text for the header box: for an Original waybill the prefix and master number joined by
        /// a hyphen, otherwise the house number.
        /// </summary>
        public string AirWaybillMasterHouseHeader { get; set; }
        #endregion

        #region Shipper and Consignee
        /// <summary>
        /// Taken from the shipper's free text, and stays null when the header has no shipper.
        /// </summary>
        public string ShipperAddressDetails { get; set; }
        /// <summary>
        /// ShipperAccountNumber, ConsigneeAccountNumber and ChargesCode are not assigned during
        /// population, so they stay null unless set directly on the instance.
        /// </summary>
        public string ShipperAccountNumber { get; set; }
        public string IssuingCarrier { get; set; }
        public string ConsigneeAddressDetails { get; set; }
        public string ConsigneeAccountNumber { get; set; }
        public string IssuingCarrierAgentDetail { get; set; }
        public string AccountingInformation { get; set; }
        #endregion

        #region Info
        public string AgentIataCode { get; set; }
        public string AccountNumber { get; set; }
        public string AirportOfDepartureAndRouting { get; set; }
        public string ReferenceNumber { get; set; }
        public string OptionalShippingInformation1 { get; set; }
        public string OptionalShippingInformation2 { get; set; }
        public string FirstDestinationPort { get; set; }
        public string FirstCarrier { get; set; }
        public string FirstOnwardDestinationPort { get; set; }
        public string FirstOnwardDestinationCarrier { get; set; }
        public string SecondOnwardDestinationPort { get; set; }
        public string SecondOnwardDestinationCarrier { get; set; }
        public string Currency { get; set; }
        public string ChargesCode { get; set; }
        /// <summary>
        /// The weight/valuation pair holds "XX" in exactly one of its prepaid and collect slots,
        /// chosen by a routing indicator, and an empty string in the other. The other-charges pair
        /// works the same way.
        /// </summary>
        public string WeightValuePrePaid { get; set; }
        public string WeightValueCollect { get; set; }
        public string OtherValuePrePaid { get; set; }
        public string OtherValueCollect { get; set; }
        public string ValueForCarriage { get; set; }
        public string ValueForCustoms { get; set; }
        public string AirportOfDestination { get; set; }
        public string RequestedFlight1 { get; set; }
        public string RequestedFlight2 { get; set; }
        public string AmountOfInsurance { get; set; }
        #endregion

        #region Handling Information
        public string HandlingInformation { get; set; }
        public string SupplementaryCustomsInformation { get; set; }
        #endregion

        #region Rating Line Detail
        /// <summary>
        /// Each rating-line column property is a multi-line string with one line per non-empty
        /// rating row, in row order. See PopulateRatingLineColumns.
        /// </summary>
        public string RatingLineNumberOfPieces { get; set; }
        public string RatingLineGrossWeight { get; set; }
        public string RatingLineUnitOfmeasure { get; set; }
        public string RatingLineRateClass { get; set; }
        public string RatingLineCommodityItemNumber { get; set; }
        public string RatingLineChargableWeight { get; set; }
        public string RatingLineRateCharge { get; set; }
        public string RatingLineTotal { get; set; }
        public string NatureAndQuantityOfGoods { get; set; }
        public string TotalNumberOfPieces { get; set; }
        public string TotalGrossWeight { get; set; }
        public string TotalRatingCharge { get; set; }
        /// <summary>
        /// Free text printed under the rating rows. It is prefixed with one line break per
        /// non-empty row so that it starts below them.
        /// </summary>
        public string RatingLineFreeText { get; set; }
        #endregion

        #region Charges
        /// <summary>
        /// Charge totals formatted with two decimals, or the as-agreed resource text when
        /// print-as-agreed is on. Each stays null when its source value is absent.
        /// </summary>
        public string PrepaidWeightCharge { get; set; }
        public string CollectWeightCharge { get; set; }
        public string PrepaidValuationCharge { get; set; }
        public string CollectValuationCharge { get; set; }
        public string PrepaidTax { get; set; }
        public string CollectTax { get; set; }
        public string PrepaidTotalOtherChargesDueAgent { get; set; }
        public string CollectTotalOtherChargesDueAgent { get; set; }
        public string PrepaidTotalOtherChargesDueCarrier { get; set; }
        public string CollectTotalOtherChargesDueCarrier { get; set; }
        public string TotalPrepaid { get; set; }
        public string TotalCollect { get; set; }
        /// <summary>
        /// Formatted other charges, packed so that filled entries take the lowest slots with no
        /// gaps, and unused slots hold empty strings. With print-as-agreed on, only OtherCharge1 is
        /// set and the rest stay null.
        /// </summary>
        public string OtherCharge1 { get; set; }
        public string OtherCharge2 { get; set; }
        public string OtherCharge3 { get; set; }
        public string OtherCharge4 { get; set; }
        public string OtherCharge5 { get; set; }
        public string OtherCharge6 { get; set; }
        public string OtherCharge7 { get; set; }
        public string OtherCharge8 { get; set; }
        #endregion

        #region Signature
        public string ShippersCertification { get; set; }
        public string SignatureOfShipperOrAgent { get; set; }
        public string ExecutedOnDate { get; set; }
        public string Place { get; set; }
        public string SignatureOfIssuingCarrierOrAgent { get; set; }
        #endregion

        /// <summary>
        /// PageNumber, PageIdentifier, HeaderImage and the four currency and destination-charge
        /// strings below are not filled by PopulateFromAirWaybillHeader. They keep their defaults
        /// until set directly.
        /// </summary>
        public string PageIdentifier { get; set; }

        /// <summary>
        /// Repeats the header text for an Original waybill and is an empty string for any other
        /// type.
        /// </summary>
        public string AirWaybillMasterHouseFooter { get; set; }

        /// <summary>
        /// Set once during population and read by the rating and charge helpers. It must be
        /// assigned before those helpers run, or they format real figures instead of the as-agreed
        /// text.
        /// </summary>
        private bool m_PrintAsAgreed = false;

        public Bitmap HeaderImage { get; set; }

        public string CurrencyConversionRates { get; set; }
        public string CcChargesInDestinationCurrency { get; set; }
        public string ChargesAtDestination { get; set; }
        public string TotalCollectCharges { get; set; }

        /// <summary>
        /// Entry point for building a data source. The header must be non-null, because population
        /// dereferences it right away.
        /// </summary>
        public static AirWaybillDataSource CreateFromAirWaybillHeader(IAirWaybillHeader airWaybillHeader)
        {
            var ds = new AirWaybillDataSource();
            ds.PopulateFromAirWaybillHeader(airWaybillHeader);
            return ds;
        }

        /// <summary>
        /// Copies the header section by section. Each optional sub-object (shipper, consignee,
        /// accounting information, routing, rating detail, charges, signature) is null-checked, and
        /// fields fed from a missing section stay null.
        /// </summary>
        private void PopulateFromAirWaybillHeader(IAirWaybillHeader airWaybillHeader)
        {
            AirWaybillPrefix = airWaybillHeader.AirWaybillPrefix;
            Airport = airWaybillHeader.Airport;
            AirWaybillMaster = airWaybillHeader.AirWaybillMaster;
            // Only AirWaybillType.Original takes the prefix-master form: prefix "123" and master
            // "45678901" give "123-45678901". Any other type uses the house number.
            var formattedAirwaybillMasterHouseHeaderFooter = airWaybillHeader.AirWaybillType == AirWaybillType.Original ? 
                string.Format("{0}-{1}", airWaybillHeader.AirWaybillPrefix, airWaybillHeader.AirWaybillMaster) : airWaybillHeader.AirWaybillHouse;
            AirWaybillMasterHouseHeader = formattedAirwaybillMasterHouseHeaderFooter;
            AirWaybillMasterHouseFooter = airWaybillHeader.AirWaybillType == AirWaybillType.Original ?
                formattedAirwaybillMasterHouseHeaderFooter : string.Empty;

            if (airWaybillHeader.Shipper != null)
            {
                ShipperAddressDetails = airWaybillHeader.Shipper.FreeText;
            }

            IssuingCarrier = airWaybillHeader.IssuingCarrier;

            if (airWaybillHeader.Consignee != null)
            {
                ConsigneeAddressDetails = airWaybillHeader.Consignee.FreeText;
            }

            IssuingCarrierAgentDetail = airWaybillHeader.IssuingCarrierAgentDetail;

            if (airWaybillHeader.AccountingInformation != null)
            {
                AccountingInformation = airWaybillHeader.AccountingInformation.FreeText;
            }

            AgentIataCode = airWaybillHeader.AgentIataCode;
            AccountNumber = airWaybillHeader.AccountNumber;
            PopulateRoutingData(airWaybillHeader.Routing);
            HandlingInformation = PopulateHandlingInformation(airWaybillHeader.SpecialHandling,
                                                              airWaybillHeader.HandlingInformation);
            SupplementaryCustomsInformation = airWaybillHeader.SupplementaryCustomsInformation;
            // Must run before PopulateRatingLineData and PopulateCharges, which both read
            // m_PrintAsAgreed. A missing charges section means false.
            m_PrintAsAgreed = airWaybillHeader.Charges != null && airWaybillHeader.Charges.PrintAsAgreed;
            PopulateRatingLineData(airWaybillHeader);
            NatureAndQuantityOfGoods = airWaybillHeader.NatureAndQuantityOfGoods;
            PopulateCharges(airWaybillHeader.Charges);

            // The signature fields map across: SignedBy fills the carrier-or-agent signature,
            // CompanyName fills the shipper-or-agent signature, and FreeText fills the shipper's
            // certification.
            if (airWaybillHeader.SignatureDetails != null)
            {
                SignatureOfIssuingCarrierOrAgent = airWaybillHeader.SignatureDetails.SignedBy;
                ExecutedOnDate = airWaybillHeader.SignatureDetails.Date;
                Place = airWaybillHeader.SignatureDetails.Place;
                SignatureOfShipperOrAgent = airWaybillHeader.SignatureDetails.CompanyName;
                ShippersCertification = airWaybillHeader.SignatureDetails.FreeText;
            }

        }

        /// <summary>
        /// Builds one run of handling text: up to nine special handling codes, each followed by a
        /// space, then the handling free text. For example, codes "AAA", null and "BBB" with free
        /// text "KEEP DRY" give "AAA BBB KEEP DRY". The result is an empty string when both inputs
        /// are null.
        /// </summary>
        private string PopulateHandlingInformation(ISpecialHandling specialHandling,
            IHandlingInformation handlingInformation)
        {
            var handlingInformationBuilder = new StringBuilder();

            if (specialHandling != null)
            {
                handlingInformationBuilder.Append(
                    GetFormattedSpecialHandlingCode(specialHandling.SpecialHandlingCode1));
                handlingInformationBuilder.Append(
                    GetFormattedSpecialHandlingCode(specialHandling.SpecialHandlingCode2));
                handlingInformationBuilder.Append(
                    GetFormattedSpecialHandlingCode(specialHandling.SpecialHandlingCode3));
                handlingInformationBuilder.Append(
                    GetFormattedSpecialHandlingCode(specialHandling.SpecialHandlingCode4));
                handlingInformationBuilder.Append(
                    GetFormattedSpecialHandlingCode(specialHandling.SpecialHandlingCode5));
                handlingInformationBuilder.Append(
                    GetFormattedSpecialHandlingCode(specialHandling.SpecialHandlingCode6));
                handlingInformationBuilder.Append(
                    GetFormattedSpecialHandlingCode(specialHandling.SpecialHandlingCode7));
                handlingInformationBuilder.Append(
                    GetFormattedSpecialHandlingCode(specialHandling.SpecialHandlingCode8));
                handlingInformationBuilder.Append(
                    GetFormattedSpecialHandlingCode(specialHandling.SpecialHandlingCode9));
            }

            if (handlingInformation != null)
            {
                handlingInformationBuilder.Append(handlingInformation.FreeText);
            }

            return handlingInformationBuilder.ToString();
        }

        /// <summary>
        /// Null or empty codes add nothing, so gaps between filled codes produce no double spaces.
        /// </summary>
        private string GetFormattedSpecialHandlingCode(string specialHandlingCode)
        {
            if (string.IsNullOrEmpty(specialHandlingCode))
            {
                return string.Empty;
            }

            return specialHandlingCode + " ";
        }

        /// <summary>
        /// With no routing section, every routing-derived field stays null, including the XX
        /// markers and the declared values.
        /// </summary>
        private void PopulateRoutingData(IRouting routing)
        {
            if (routing == null)
            {
                return;
            }

            AirportOfDepartureAndRouting = routing.AirportOfDepartureAndRouting;

            ReferenceNumber = routing.ReferenceNumber;
            OptionalShippingInformation1 = routing.OptionalShippingInformation1;
            OptionalShippingInformation2 = routing.OptionalShippingInformation2;
            FirstDestinationPort = routing.FirstDestinationPort;
            FirstCarrier = routing.FirstCarrierDescription;
            FirstOnwardDestinationPort = routing.FirstOnwardDestinationPort;
            FirstOnwardDestinationCarrier = routing.FirstOnwardDestinationCarrier;
            SecondOnwardDestinationPort = routing.SecondOnwardDestinationPort;
            SecondOnwardDestinationCarrier = routing.SecondOnwardDestinationCarrier;
            Currency = routing.Currency;

            // A true indicator puts "XX" in the prepaid slot, and false puts it in the collect
            // slot.
            if(routing.WeightValuationIndicator)
            {
                WeightValuePrePaid = "XX";
                WeightValueCollect = string.Empty;
            }
            else
            {
                WeightValuePrePaid = string.Empty;
                WeightValueCollect = "XX";
            }

            if(routing.OtherChargesIndicator)
            {
                OtherValuePrePaid = "XX";
                OtherValueCollect = string.Empty;
            }
            else
            {
                OtherValuePrePaid = string.Empty;
                OtherValueCollect = "XX";
            }

            // The no-value flag wins over any amount. Otherwise an amount such as 1234.5 becomes
            // "1234.50", using the current culture's separator because no culture is passed, and a
            // missing amount gives an empty string. ValueForCustoms and AmountOfInsurance follow
            // the same pattern with "NCV" and "XXX".
            ValueForCarriage = routing.NoValueDeclared
                ? "NVD"
                : routing.ValueForCarriage.HasValue ? routing.ValueForCarriage.Value.ToString("0.00") : string.Empty;

            ValueForCustoms = routing.NoCustomsValue
                ? "NCV"
                : routing.ValueForCustoms.HasValue ? routing.ValueForCustoms.Value.ToString("0.00") : string.Empty;

            AirportOfDestination = routing.DestinationPortName;
            RequestedFlight1 = routing.RequestedFlight1;
            RequestedFlight2 = routing.RequestedFlight2;
            AmountOfInsurance = routing.NoInsuranceValue
                ? "XXX"
                : routing.AmountOfInsurance.HasValue ? routing.AmountOfInsurance.Value.ToString("0.00") : string.Empty;
        }

        /// <summary>
        /// Fills the rating columns and the three totals. Each total is set only when its source
        /// value exists, so a missing one stays null.
        /// </summary>
        private void PopulateRatingLineData(IAirWaybillHeader airWaybillHeader)
        {
            if (airWaybillHeader.RatingDetail == null)
            {
                return;
            }

            PopulateRatingLineColumns(airWaybillHeader.RatingDetail);

            // The piece count uses the invariant culture, whereas the weight and money totals
            // follow the current culture.
            if (airWaybillHeader.RatingDetail.TotalPieces.HasValue)
            {
                TotalNumberOfPieces =
                    airWaybillHeader.RatingDetail.TotalPieces.Value.ToString(CultureInfo.InvariantCulture);
            }

            if (airWaybillHeader.RatingDetail.TotalGrossWeight.HasValue)
            {
                TotalGrossWeight = airWaybillHeader.RatingDetail.TotalGrossWeight.Value.ToString("0.0");
            }

            // The as-agreed text replaces the total only when a total exists. With no
            // TotalRateLineTotal the field stays null even under print-as-agreed.
            if (airWaybillHeader.RatingDetail.TotalRateLineTotal.HasValue)
            {
                TotalRatingCharge = m_PrintAsAgreed
                                      ? Properties.Resources.AirWaybillDataSourceAsAgreed
                                      : airWaybillHeader.RatingDetail.TotalRateLineTotal.Value.ToString("0.00");
            }
        }

        /// <summary>
        /// Merges up to eleven rating rows into eight column strings and assigns them to the
        /// RatingLine properties. It then builds the free text that sits below them.
        /// </summary>
        private void PopulateRatingLineColumns(IRatingDetail ratingDetail)
        {
            var ratingLineColumns = new RatingLineColumns();
            PopulateRatingLineColumnsObject(ratingDetail, ratingLineColumns,1);

            // All counts are zero only when every row was null or blank. The column properties
            // then stay null and no free text is built.
            if(ratingLineColumns.Columns.All(x=>x.CarriageReturnCount == 0))
            {
                return;
            }

            RatingLineNumberOfPieces = SanitiseRatingLineColumn(ratingLineColumns.Columns[0].Content);
            RatingLineGrossWeight = SanitiseRatingLineColumn(ratingLineColumns.Columns[1].Content);
            RatingLineUnitOfmeasure = SanitiseRatingLineColumn(ratingLineColumns.Columns[2].Content);
            RatingLineRateClass = SanitiseRatingLineColumn(ratingLineColumns.Columns[3].Content);
            RatingLineCommodityItemNumber = SanitiseRatingLineColumn(ratingLineColumns.Columns[4].Content);
            RatingLineChargableWeight = SanitiseRatingLineColumn(ratingLineColumns.Columns[5].Content);
            // The rate/charge and total columns are replaced as a whole by the as-agreed text, not
            // row by row.
            RatingLineRateCharge = m_PrintAsAgreed ? Properties.Resources.AirWaybillDataSourceAsAgreed :SanitiseRatingLineColumn(ratingLineColumns.Columns[6].Content);
            RatingLineTotal = m_PrintAsAgreed ? Properties.Resources.AirWaybillDataSourceAsAgreed :SanitiseRatingLineColumn(ratingLineColumns.Columns[7].Content);

            // Each non-empty row appends one line to all eight columns, so the counts are equal
            // and the maximum is the number of non-empty rows.
            var maxCarriageReturnCount = ratingLineColumns.Columns.Max(x => x.CarriageReturnCount);

            // More than ten means all eleven rows are filled, and the free text is then left null.
            if(maxCarriageReturnCount > 10)
            {
                return;
            }

            var ratingLineFreeText = new StringBuilder();

            // With three non-empty rows, three line breaks come before the free text, so it starts
            // on the fourth line, level with the first free line under the rows.
            for (var x = 0; x < maxCarriageReturnCount; x++)
            {
                ratingLineFreeText.AppendLine();
            }

            ratingLineFreeText.Append(ratingDetail.FreeText);

            RatingLineFreeText = ratingLineFreeText.ToString();
        }

        /// <summary>
        /// Turns each empty line between two CRLF line breaks into a single space, so a row with no
        /// value in this column still keeps a visible line. For example, "5\r\n\r\n7\r\n" becomes
        /// "5\r\n \r\n7\r\n". An empty first line has no CRLF before it and stays empty.
        /// </summary>
        private string SanitiseRatingLineColumn(string column)
        {
            // The lookbehind and lookahead make a zero-width match, so the replacement inserts the
            // space without removing either line break.
            var regEx = new Regex(@"(?<=\r\n)(?=\r\n)");
            return regEx.Replace(column, " ");
        }

        /// <summary>
        /// Walks rows 1 to 11 by recursion, one call per row, and stops once row passes 11. Rows
        /// are handled in ascending order, so each column's lines follow row order.
        /// </summary>
        private void PopulateRatingLineColumnsObject(IRatingDetail ratingDetail, RatingLineColumns ratingLineColumns, int row)
        {
            if (row > 11)
            {
                return;
            }

            switch (row)
            {
                case 1:
                    PopulateRatingLineColumnsObjectForARow(ratingDetail.RatingDetail1, ratingLineColumns);
                    break;

                case 2:
                    PopulateRatingLineColumnsObjectForARow(ratingDetail.RatingDetail2, ratingLineColumns);
                    break;

                case 3:
                    PopulateRatingLineColumnsObjectForARow(ratingDetail.RatingDetail3, ratingLineColumns);
                    break;

                case 4:
                    PopulateRatingLineColumnsObjectForARow(ratingDetail.RatingDetail4, ratingLineColumns);
                    break;

                case 5:
                    PopulateRatingLineColumnsObjectForARow(ratingDetail.RatingDetail5, ratingLineColumns);
                    break;

                case 6:
                    PopulateRatingLineColumnsObjectForARow(ratingDetail.RatingDetail6, ratingLineColumns);
                    break;

                case 7:
                    PopulateRatingLineColumnsObjectForARow(ratingDetail.RatingDetail7, ratingLineColumns);
                    break;

                case 8:
                    PopulateRatingLineColumnsObjectForARow(ratingDetail.RatingDetail8, ratingLineColumns);
                    break;

                case 9:
                    PopulateRatingLineColumnsObjectForARow(ratingDetail.RatingDetail9, ratingLineColumns);
                    break;

                case 10:
                    PopulateRatingLineColumnsObjectForARow(ratingDetail.RatingDetail10, ratingLineColumns);
                    break;

                case 11:
                    PopulateRatingLineColumnsObjectForARow(ratingDetail.RatingDetail11, ratingLineColumns);
                    break;
            }

            // The recursion depth is fixed at eleven processing calls plus the one that stops,
            // whatever the rows contain.
            row++;

            PopulateRatingLineColumnsObject(ratingDetail, ratingLineColumns, row);
        }

        /// <summary>
        /// Skips a null or blank row entirely. Otherwise it appends one line to each of the eight
        /// columns, including empty lines for missing values, which keeps the columns in step.
        /// </summary>
        private void PopulateRatingLineColumnsObjectForARow(IRatingDetailLine ratingDetailLine, RatingLineColumns ratingLineColumns)
        {
            if (ratingDetailLine == null)
            {
                return;
            }

            // A row is blank when all descriptive fields are empty and it has no total and not
            // both a charge and a rate per kilo. A row holding only a charge, or only a rate per
            // kilo, is therefore treated as blank.
            if(string.IsNullOrEmpty(ratingDetailLine.Pieces) && !ratingDetailLine.GrossWeight.HasValue && 
                string.IsNullOrEmpty(ratingDetailLine.UnitOfMeasure) && string.IsNullOrEmpty(ratingDetailLine.WeightClassCode) && 
                string.IsNullOrEmpty(ratingDetailLine.Commodity) && ratingDetailLine.ChargableWeight == null &&
                ((ratingDetailLine.Charge == null || ratingDetailLine.RatePerKilo == null) && ratingDetailLine.Total == null))
            {
                return;
            }

            // Column numbers here are 1-based, and PopulateColumn maps them to array indexes 0 to
            // 7.
            PopulateColumn(ratingDetailLine.Pieces, ratingLineColumns, 1);
            PopulateColumn(ratingDetailLine.GrossWeight, ratingLineColumns, 2, "0.0");
            PopulateColumn(ratingDetailLine.UnitOfMeasure, ratingLineColumns, 3);
            PopulateColumn(ratingDetailLine.WeightClassCode, ratingLineColumns, 4);
            PopulateColumn(ratingDetailLine.Commodity, ratingLineColumns, 5);
            PopulateColumn(ratingDetailLine.ChargableWeight, ratingLineColumns, 6, "0.0");
            PopulateRateChargeColumn(ratingDetailLine, ratingLineColumns);
            PopulateColumn(ratingDetailLine.Total, ratingLineColumns, 8, "0.00");
        }

        /// <summary>
        /// Column 7 shows the rate per kilo when present, otherwise the charge, otherwise an empty
        /// line.
        /// </summary>
        private void PopulateRateChargeColumn(IRatingDetailLine ratingDetailLine, RatingLineColumns ratingLineColumns)
        {
            if(ratingDetailLine.RatePerKilo.HasValue)
            {
                PopulateColumn(ratingDetailLine.RatePerKilo, ratingLineColumns, 7, "0.00");

                return;
            }

            PopulateColumn(ratingDetailLine.Charge, ratingLineColumns, 7, "0.00");
        }

        /// <summary>
        /// Formats a nullable decimal with the given pattern, so 12.345 with "0.0" gives "12.3".
        /// Null passes an empty string, so the column still gains a line.
        /// </summary>
        private void PopulateColumn(decimal? columnValue, RatingLineColumns ratingLineColumns, int col, string format)
        {
            var value = string.Empty;

            if (columnValue.HasValue)
            {
                value = columnValue.Value.ToString(format);
            }

            PopulateColumn(value, ratingLineColumns, col);
        }

        /// <summary>
        /// Appends the value and a line break to the column's text and adds one to its line count.
        /// An empty value still adds the break, which keeps all columns at the same line count. col
        /// must be 1 to 8, or the array index throws.
        /// </summary>
        private void PopulateColumn(string columnValue, RatingLineColumns ratingLineColumns, int col)
        {
            var existingContent = ratingLineColumns.Columns[col - 1].Content;
            var builder = new StringBuilder();

            if (!string.IsNullOrEmpty(existingContent))
            {
                builder.Append(existingContent);
            }

            if (!string.IsNullOrEmpty(columnValue))
            {
                builder.Append(columnValue);
            }
            builder.AppendLine();
            ratingLineColumns.Columns[col - 1].Content = builder.ToString();
            ratingLineColumns.Columns[col - 1].CarriageReturnCount = ratingLineColumns.Columns[col - 1].CarriageReturnCount + 1;
        }

        /// <summary>
        /// Each total is formatted only when present, so missing totals stay null. Under
        /// print-as-agreed, every present total shows the resource text instead of its amount.
        /// </summary>
        private void PopulateCharges(ICharges charges)
        {
            if (charges == null)
            {
                return;
            }

            if (charges.PrepaidWeightCharge.HasValue)
            {
                PrepaidWeightCharge = m_PrintAsAgreed
                                           ? Properties.Resources.AirWaybillDataSourceAsAgreed
                                           : charges.PrepaidWeightCharge.Value.ToString("0.00");
            }

            if (charges.CollectWeightCharge.HasValue)
            {
                CollectWeightCharge = m_PrintAsAgreed
                                           ? Properties.Resources.AirWaybillDataSourceAsAgreed
                                           : charges.CollectWeightCharge.Value.ToString("0.00");
            }

            if (charges.PrepaidValuationCharge.HasValue)
            {
                PrepaidValuationCharge = m_PrintAsAgreed
                                              ? Properties.Resources.AirWaybillDataSourceAsAgreed
                                              : charges.PrepaidValuationCharge.Value.ToString("0.00");
            }

            if (charges.CollectValuationCharge.HasValue)
            {
                CollectValuationCharge = m_PrintAsAgreed
                                              ? Properties.Resources.AirWaybillDataSourceAsAgreed
                                              : charges.CollectValuationCharge.Value.ToString("0.00");
            }

            if (charges.PrepaidTax.HasValue)
            {
                PrepaidTax = m_PrintAsAgreed
                                  ? Properties.Resources.AirWaybillDataSourceAsAgreed
                                  : charges.PrepaidTax.Value.ToString("0.00");
            }

            if (charges.CollectTax.HasValue)
            {
                CollectTax = m_PrintAsAgreed ? Properties.Resources.AirWaybillDataSourceAsAgreed : charges.CollectTax.Value.ToString("0.00");
            }

            if (charges.PrepaidTotalOtherChargesDueAgent.HasValue)
            {
                PrepaidTotalOtherChargesDueAgent = m_PrintAsAgreed
                                                       ? Properties.Resources.AirWaybillDataSourceAsAgreed
                                                       : charges.PrepaidTotalOtherChargesDueAgent.Value.ToString("0.00");
            }

            if (charges.CollectTotalOtherChargesDueAgent.HasValue)
            {
                CollectTotalOtherChargesDueAgent = m_PrintAsAgreed
                                                       ? Properties.Resources.AirWaybillDataSourceAsAgreed
                                                       : charges.CollectTotalOtherChargesDueAgent.Value.ToString("0.00");
            }

            if (charges.PrepaidTotalOtherChargesDueCarrier.HasValue)
            {
                PrepaidTotalOtherChargesDueCarrier = m_PrintAsAgreed
                                                         ? Properties.Resources.AirWaybillDataSourceAsAgreed
                                                         : charges.PrepaidTotalOtherChargesDueCarrier.Value.ToString("0.00");
            }

            if (charges.CollectTotalOtherChargesDueCarrier.HasValue)
            {
                CollectTotalOtherChargesDueCarrier = m_PrintAsAgreed
                                                         ? Properties.Resources.AirWaybillDataSourceAsAgreed
                                                         : charges.CollectTotalOtherChargesDueCarrier.Value.ToString(
                                                             "0.00");
            }

            if (charges.TotalPrepaid.HasValue)
            {
                TotalPrepaid = m_PrintAsAgreed
                                   ? Properties.Resources.AirWaybillDataSourceAsAgreed
                                   : charges.TotalPrepaid.Value.ToString("0.00");
            }

            if (charges.TotalCollect.HasValue)
            {
                TotalCollect = m_PrintAsAgreed ? Properties.Resources.AirWaybillDataSourceAsAgreed : charges.TotalCollect.Value.ToString("0.00");
            }
             
            // Under print-as-agreed the individual other charges are not formatted at all, and
            // only the first slot carries the as-agreed text.
            if (m_PrintAsAgreed)
            {
                OtherCharge1 = Properties.Resources.AirWaybillDataSourceAsAgreed;
            }
            else
            {
                PopulateOtherCharges(charges);
            }
        }

        /// <summary>
        /// Formats the eight source charges in order, drops those that format to empty, then deals
        /// the rest out to OtherCharge1 to 8. With charges 1 and 3 present and 2 missing,
        /// OtherCharge1 gets charge 1, OtherCharge2 gets charge 3, and slots 3 to 8 get empty
        /// strings.
        /// </summary>
        private void PopulateOtherCharges(ICharges charges)
        {
            var otherCharges = new Queue<string>();

            var otherCharge = GetOtherCharge(charges.OtherCharge1);
            if(!string.IsNullOrEmpty(otherCharge))
            {
                otherCharges.Enqueue(otherCharge);
            }

            otherCharge = GetOtherCharge(charges.OtherCharge2);
            if (!string.IsNullOrEmpty(otherCharge))
            {
                otherCharges.Enqueue(otherCharge);
            }

            otherCharge = GetOtherCharge(charges.OtherCharge3);
            if (!string.IsNullOrEmpty(otherCharge))
            {
                otherCharges.Enqueue(otherCharge);
            }

            otherCharge = GetOtherCharge(charges.OtherCharge4);
            if (!string.IsNullOrEmpty(otherCharge))
            {
                otherCharges.Enqueue(otherCharge);
            }

            otherCharge = GetOtherCharge(charges.OtherCharge5);
            if (!string.IsNullOrEmpty(otherCharge))
            {
                otherCharges.Enqueue(otherCharge);
            }

            otherCharge = GetOtherCharge(charges.OtherCharge6);
            if (!string.IsNullOrEmpty(otherCharge))
            {
                otherCharges.Enqueue(otherCharge);
            }

            otherCharge = GetOtherCharge(charges.OtherCharge7);
            if (!string.IsNullOrEmpty(otherCharge))
            {
                otherCharges.Enqueue(otherCharge);
            }

            otherCharge = GetOtherCharge(charges.OtherCharge8);
            if (!string.IsNullOrEmpty(otherCharge))
            {
                otherCharges.Enqueue(otherCharge);
            }

            OtherCharge1 = GetOtherCharge(otherCharges);
            OtherCharge2 = GetOtherCharge(otherCharges);
            OtherCharge3 = GetOtherCharge(otherCharges);
            OtherCharge4 = GetOtherCharge(otherCharges);
            OtherCharge5 = GetOtherCharge(otherCharges);
            OtherCharge6 = GetOtherCharge(otherCharges);
            OtherCharge7 = GetOtherCharge(otherCharges);
            OtherCharge8 = GetOtherCharge(otherCharges);
        }

        /// <summary>
        /// Returns the next queued entry, or an empty string once the queue is empty, so all eight
        /// slots are assigned.
        /// </summary>
        private string GetOtherCharge(Queue<string> otherChargeQueue)
        {
            if (otherChargeQueue.Count == 0)
            {
                return string.Empty;
            }


            return otherChargeQueue.Dequeue();
        }

        /// <summary>
        /// Formats one other charge as code, due letter, a space, then the amount. For example,
        /// code "AB", due "carrier" and amount 12.5 give "ABC 12.50". A null charge or one without
        /// an amount gives an empty string, which drops it from the packed list.
        /// </summary>
        private string GetOtherCharge(IOtherCharge otherCharge)
        {
            if (otherCharge == null)
            {
                return string.Empty;
            }

            var iata = string.IsNullOrEmpty(otherCharge.Iata) ? string.Empty : otherCharge.Iata;
            // Due maps case-insensitively: "Carrier" becomes "C", any other non-empty value
            // becomes "A", and null or empty adds nothing.
            var due = string.IsNullOrEmpty(otherCharge.Due)
                                    ? string.Empty
                                    : otherCharge.Due.Equals("Carrier", StringComparison.InvariantCultureIgnoreCase)
                                          ? "C"
                                          : "A";

            return otherCharge.Amount.HasValue ? string.Format("{0}{1} {2}", iata, due, otherCharge.Amount.Value.ToString("0.00")) : string.Empty;
        }
    }

    /// <summary>
    /// Working buffer for merging rating rows. Its eight columns come in a fixed order (pieces,
    /// gross weight, unit of measure, rate class, commodity item, chargeable weight, rate/charge,
    /// total), matching the indexes 0 to 7 that PopulateRatingLineColumns reads.
    /// </summary>
    internal class RatingLineColumns
    {
        internal RatingLineColumn[] Columns { get; set; }

        public RatingLineColumns()
        {
            // All eight instances are created up front, so Columns[col - 1] never finds a null
            // entry.
            Columns = new[]
                          {
                              new RatingLineColumn(),new RatingLineColumn(),
                              new RatingLineColumn(), new RatingLineColumn(),
                              new RatingLineColumn(), new RatingLineColumn(),
                              new RatingLineColumn(), new RatingLineColumn()
                                };
        }

    }

    /// <summary>
    /// Holds one column's accumulated text and the number of line breaks appended to it.
    /// </summary>
    internal class RatingLineColumn
    {
        internal string Content { get; set; }
        /// <summary>
        /// Incremented once per PopulateColumn call, so it equals the number of non-empty rows
        /// processed.
        /// </summary>
        internal int CarriageReturnCount { get; set; }

        public RatingLineColumn()
        {
            Content = string.Empty;
            CarriageReturnCount = 0;
        }
    }
}
