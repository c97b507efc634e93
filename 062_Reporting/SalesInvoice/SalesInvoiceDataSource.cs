/*
 * Builds report data sources from one SalesInvoiceReportData. The main page gets the header
 * fields, the addresses, the totals and exactly 19 charge rows. Any lines beyond the first 18 go
 * onto continuation sheets of 48 rows each. Both entry points are static: the main page copies
 * same-named properties through ValueInjecter and then maps differently named ones by hand. The
 * continuation path removes the first 18 charge lines from the input, pages through the remaining
 * lines by index, and then puts a full copy of the list back on the input.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.SalesInvoice
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using CYRETIX.Sequoia.Common.Domain.Reports;
    using CYRETIX.Sequoia.Reporting.Common;

    using Omu.ValueInjecter;

    [Serializable]
    public class SalesInvoiceDataSource
    {
        /// <summary>
        /// The header, mid-panel and footer images are built from the input's byte arrays;
        /// continuation sheets set only HeaderImage.
        /// </summary>
        public Bitmap HeaderImage { get; set; }

        public Bitmap MidPanelImage { get; set; }

        public Bitmap FooterImage { get; set; }

        public string FormattedInvoiceAddress { get; set; }

        public string InvoiceeVatNumber { get; set; }

        public string InvoiceNumber { get; set; }

        public string InvoiceTaxDate { get; set; }

        public string AccountNumber { get; set; }

        public string PaymentTerms { get; set; }

        public string YourReference { get; set; }

        public string Origin { get; set; }

        public string Destination { get; set; }

        public string OurReference { get; set; }

        public string MasterDetails { get; set; }

        public string HouseDetails { get; set; }

        public string SplitReference { get; set; }

        public string TransportDetails { get; set; }

        public string FormattedShipperAddress { get; set; }

        public string FormattedConsigneeAddress { get; set; }

        public string GoodsDescription { get; set; }

        public string NumberOfPackages { get; set; }

        public string ChargeableWeight { get; set; }

        public string OtherInformation { get; set; }

        public string TotalNetAmount { get; set; }

        public string TotalVatAmount { get; set; }

        public string InvoiceTotal { get; set; }

        public string Currency { get; set; }

        public string ReportTitle { get; set; }

        public string TotalCaption { get; set; }

        /// <summary>
        /// True when there are 18 or fewer charge lines, including when ChargeLines is null;
        /// continuation sheets leave it at its default of false.
        /// </summary>
        public bool IsSinglePage { get; set; }

        /// <summary>
        /// Fixed-size rows for the report grid: 19 on the main page and 48 on each continuation
        /// sheet; unused rows are empty objects whose fields are all null.
        /// </summary>
        public List<SalesInvoiceChargeDataSource> Charges { get; set; }

        public static SalesInvoiceDataSource GenerateSalesInvoiceDataSource(
            SalesInvoiceReportData salesInvoiceReportData)
        {
            var dataSource = new SalesInvoiceDataSource { Charges = new List<SalesInvoiceChargeDataSource>() };

            PopulateMainReportBody(dataSource, salesInvoiceReportData);

            // Zero counts as positive, so a total of 0 is captioned "Invoice Total", while -12.50
            // gives "Credit Total".
            var isPositive = Convert.ToDouble(salesInvoiceReportData.InvoiceTotal) >= 0;
            dataSource.ReportTitle = salesInvoiceReportData.ReportTitle;
            dataSource.TotalCaption = isPositive ? "Invoice Total" : "Credit Total";

            // Always emits exactly 18 rows. If ChargeLines is null, the ?. comparison is false, so
            // every row stays blank. Lines past the 18th are left to the continuation sheets.
            for (var counter = 0; counter < 18; counter++)
            {
                var charges = new SalesInvoiceChargeDataSource();
                if (salesInvoiceReportData.ChargeLines?.Count > counter)
                {
                    // InjectFrom copies the properties whose names match; the summary comes from
                    // SummaryOfCharges, whose name differs, so it is set by hand.
                    charges.InjectFrom(salesInvoiceReportData.ChargeLines[counter]);
                    charges.ChargeSummary = salesInvoiceReportData.ChargeLines[counter].SummaryOfCharges;
                }

                dataSource.Charges.Add(charges);
            }

            // Appends a 19th row that is always blank, after the 18 filled or padded ones.
            dataSource.Charges.Add(new SalesInvoiceChargeDataSource());

            return dataSource;
        }

        public static List<SalesInvoiceDataSource> GenerateSalesInvoiceContinuationDataSource(
            SalesInvoiceReportData salesInvoiceReportData)
        {
            var returnList = new List<SalesInvoiceDataSource>();
            // For example, 70 lines leave 52 that won't fit, so 2 sheets are needed; 66 lines need
            // 1 sheet and 18 lines need none.
            var sheetsRequired = DetermineNumberOfContinuationSheetsRequired(
                salesInvoiceReportData.ChargeLines.Count);

            if (sheetsRequired < 1)
            {
                return returnList;
            }

            // Takes a shallow copy of the full list first, because the first 18 lines (already
            // shown on the main page) are then removed in place; after that, index 0 below is the
            // 19th line.
            var backup = new List<ChargeLineReportData>(salesInvoiceReportData.ChargeLines);
            salesInvoiceReportData.ChargeLines.RemoveRange(0, 18);

            for (var outerCount = 0; outerCount < sheetsRequired; outerCount++)
            {
                var dataSource = new SalesInvoiceDataSource { Charges = new List<SalesInvoiceChargeDataSource>() };

                PopulateMainContinuationSheetBody(dataSource, salesInvoiceReportData);

                // Sheet n covers indices 48n through 48n+47 of the shortened list, and both
                // ternaries give the general formula's values when n is 0. With 52 remaining
                // lines, sheet 1 shows indices 48 to 51 followed by 44 blank rows.
                var numberOfLines = outerCount == 0 ? 48 : (outerCount + 1) * 48;
                var innerCounter = outerCount == 0 ? 0 : 48 * outerCount;
                for (; innerCounter < numberOfLines; innerCounter++)
                {
                    var charges = new SalesInvoiceChargeDataSource();

                    if (salesInvoiceReportData.ChargeLines.Count > innerCounter)
                    {
                        charges.InjectFrom(salesInvoiceReportData.ChargeLines[innerCounter]);
                        charges.ChargeSummary = salesInvoiceReportData.ChargeLines[innerCounter].SummaryOfCharges;
                    }

                    dataSource.Charges.Add(charges);
                }

                returnList.Add(dataSource);
            }

            // Points ChargeLines back at the full copy so later users of the input see every line;
            // the original list object still lacks its first 18 entries.
            salesInvoiceReportData.ChargeLines = backup;
            return returnList;
        }

        /// <summary>
        /// Returns how many 48-line sheets are needed for the lines after the first 18, rounding
        /// up; a total of 18 or fewer lines gives 0.
        /// </summary>
        private static int DetermineNumberOfContinuationSheetsRequired(int totalNumberOfChargeLines)
        {
            var chargeLinesThatWontFit = totalNumberOfChargeLines - 18;

            if (chargeLinesThatWontFit < 0)
            {
                return 0;
            }

            // An exact multiple needs no partial sheet: 96 overflow lines give 2 sheets, while 97
            // give 3.
            if (chargeLinesThatWontFit % 48 == 0)
            {
                return Convert.ToInt32(chargeLinesThatWontFit / 48);
            }

            return Convert.ToInt32(chargeLinesThatWontFit / 48) + 1;
        }

        private static void PopulateMainReportBody(
            SalesInvoiceDataSource dataSourceToPopulate,
            SalesInvoiceReportData salesInvoiceReportData)
        {
            // Copies every property whose name and type match; the assignments below run after it
            // and fill the fields whose source names differ.
            dataSourceToPopulate.InjectFrom(salesInvoiceReportData);

            dataSourceToPopulate.IsSinglePage = (salesInvoiceReportData.ChargeLines?.Count ?? 0) <= 18;

            dataSourceToPopulate.FormattedConsigneeAddress = salesInvoiceReportData.Consignee;
            dataSourceToPopulate.FormattedInvoiceAddress = salesInvoiceReportData.Invoicee;
            dataSourceToPopulate.FormattedShipperAddress = salesInvoiceReportData.Shipper;
            dataSourceToPopulate.GoodsDescription = salesInvoiceReportData.DescriptionOfGoods;
            dataSourceToPopulate.PaymentTerms = salesInvoiceReportData.TermsOfPayment;
            dataSourceToPopulate.HouseDetails = salesInvoiceReportData.HouseAwbBol;
            dataSourceToPopulate.MasterDetails = salesInvoiceReportData.MasterAwbBol;
            dataSourceToPopulate.Currency = salesInvoiceReportData.InvoiceCurrency;
            dataSourceToPopulate.SplitReference = salesInvoiceReportData.SplitRef;
            dataSourceToPopulate.InvoiceTaxDate = salesInvoiceReportData.TaxDate;
            dataSourceToPopulate.TotalNetAmount = salesInvoiceReportData.NetAmount;
            dataSourceToPopulate.TotalVatAmount = salesInvoiceReportData.VatAmount;

            var generator = new BitmapGenerator();
            dataSourceToPopulate.HeaderImage = generator.GetBitmapFromBytes(salesInvoiceReportData.HeaderLogo);
            dataSourceToPopulate.MidPanelImage = generator.GetBitmapFromBytes(salesInvoiceReportData.MidPanel);
            dataSourceToPopulate.FooterImage = generator.GetBitmapFromBytes(salesInvoiceReportData.FooterLogo);
        }

        private static void PopulateMainContinuationSheetBody(
            SalesInvoiceDataSource dataSourceToPopulate,
            SalesInvoiceReportData salesInvoiceReportData)
        {
            // A continuation sheet carries only the header image, a suffixed title and the
            // identifying fields set below; the addresses, totals, other images and IsSinglePage
            // keep their defaults.
            var generator = new BitmapGenerator();
            dataSourceToPopulate.HeaderImage = generator.GetBitmapFromBytes(salesInvoiceReportData.HeaderLogo);
            // For example, a title of "Sales Invoice" becomes "Sales Invoice continuation sheet".
            dataSourceToPopulate.ReportTitle = salesInvoiceReportData.ReportTitle + " continuation sheet";
            dataSourceToPopulate.InvoiceNumber = salesInvoiceReportData.InvoiceNumber;
            dataSourceToPopulate.InvoiceTaxDate = salesInvoiceReportData.TaxDate;
            dataSourceToPopulate.AccountNumber = salesInvoiceReportData.AccountNumber;
            dataSourceToPopulate.PaymentTerms = salesInvoiceReportData.TermsOfPayment;
            dataSourceToPopulate.YourReference = salesInvoiceReportData.YourReference;
        }
    }
}
