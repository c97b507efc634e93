/*
 * Builds the serializable object that a consolidated sales invoice report binds to, turning one
 * service-side invoice detail into display strings. GenerateConsolidatedSalesInvoiceDataSource
 * creates the result with an empty ChargeSummaries list and has PopulateMainReportBody copy the
 * header and total fields. It then picks invoice or credit-note captions from the sign of the
 * invoice total and appends one row per charge summary built by CreateInvoiceSummaryLine. Amounts
 * are formatted with N2 and dates with the current culture's short-date pattern.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace CYRETIX.Sequoia.Reporting.Reports.ConsolidatedSalesInvoice
{
    [Serializable]
    public class ConsolidatedSalesInvoiceDataSource
	{
		/// <summary>
		/// Not set by GenerateConsolidatedSalesInvoiceDataSource; the header, mid-panel and footer
		/// images stay null unless a caller assigns them.
		/// </summary>
		public Bitmap HeaderImage 
		{ 
			get; 
			set; 
		}
		public Bitmap MidPanelImage 
		{ 
			get; 
			set; 
		}
		public Bitmap FooterImage 
		{ 
			get; 
			set; 
		}
		public string FormattedInvoiceAddress 
		{ 
			get; 
			set;
		}
		public string InvoiceeVatNumber 
		{
			get;
			set;
		}
		public string InvoiceNumber 
		{ 
			get; 
			set; 
		}
		public string InvoiceTaxDate 
		{ 
			get; 
			set; 
		}
		public string AccountNumber 
		{ 
			get; 
			set; 
		}
		public string PaymentTerms 
		{ 
			get; 
			set; 
		}
		public string YourReference 
		{ 
			get; 
			set; 
		}
		public string SummaryDetail 
		{ 
			get; 
			set; 
		}
		public string TotalNetAmount 
		{ 
			get; 
			set; 
		}
		public string TotalVatAmount 
		{ 
			get; 
			set; 
		}
		public string InvoiceTotal 
		{ 
			get; 
			set; 
		}
		public string Currency 
		{ 
			get; 
			set; 
		}
		public string OtherInformation 
		{ 
			get; 
			set; 
		}
		public string TotalCaption
		{
			get;
			set;
		}
		public string ReportTitle
		{
			get;
			set;
		}
		public string SummaryReportTitle
		{
			get;
			set;
		}
		public List<ConsolidatedSalesInvoiceChargeSummaryDataSource> ChargeSummaries 
		{ 
			get; 
			set; 
		}

		/// <summary>
		/// Generates the main summary page of a consolidated sales invoice
		/// </summary>
		public static ConsolidatedSalesInvoiceDataSource 
			GenerateConsolidatedSalesInvoiceDataSource(Sequoia.Server.Client.JobCostingService
			.ConsolidatedInvoice.ConsolidatedSalesInvoiceDetail consolidatedSalesInvoiceDetail)
		{
			// ChargeSummaries is created here so the later Add calls have a list to fill; with no
			// incoming charge summaries it stays empty rather than null.
			var objectToReturn = new ConsolidatedSalesInvoiceDataSource()
			{
				ChargeSummaries = new List<ConsolidatedSalesInvoiceChargeSummaryDataSource>()
			};

			// first generate the main report body
			PopulateMainReportBody(objectToReturn, consolidatedSalesInvoiceDetail);

			// A zero total counts as positive and gets invoice wording; a total of -12.50 gives
			// the titles "Credit Note" and "Credit Note - Summary of Charges" and the caption
			// "Credit Total".
			bool isInvoicePositive = Convert.ToDouble(consolidatedSalesInvoiceDetail.InvoiceTotal) >= 0;

			objectToReturn.ReportTitle = isInvoicePositive ? "Invoice" : "Credit Note";
			objectToReturn.SummaryReportTitle = (isInvoicePositive ? "Invoice" : "Credit Note")
				+ " - Summary of Charges";
			objectToReturn.TotalCaption = isInvoicePositive ? "Invoice Total" : "Credit Total";

			// Rows keep the order of the incoming charge summaries.
			foreach (var invoiceSummaryDetail in consolidatedSalesInvoiceDetail.ChargeSummaries)
			{
				var invoiceSummaryLine = CreateInvoiceSummaryLine(invoiceSummaryDetail);

				objectToReturn.ChargeSummaries.Add(invoiceSummaryLine);
			}

			return objectToReturn;
		}

		private static ConsolidatedSalesInvoiceChargeSummaryDataSource CreateInvoiceSummaryLine
			(Sequoia.Server.Client.JobCostingService.ConsolidatedInvoice.ConsolidatedSalesInvoiceChargeSummaryDetail invoiceSummaryDetail)
		{
			// Packages of zero or less become null so the cell shows blank, and a null chargeable
			// weight stays null. The three Formatted fields come from the same Charges sequence
			// joined with newlines, so line n of each column belongs to the same charge. Under a
			// culture using comma grouping, 1234.5 formats as "1,234.50" with N2.
			var invoiceSummaryLine = new ConsolidatedSalesInvoiceChargeSummaryDataSource()
			{
				OurReference = invoiceSummaryDetail.OurReference,
				Shipper = invoiceSummaryDetail.Shipper,
				Consignee = invoiceSummaryDetail.Consignee,
				Origin = invoiceSummaryDetail.Origin,
				Destination = invoiceSummaryDetail.Destination,
				Packages = invoiceSummaryDetail.Packages <= 0 ? null : invoiceSummaryDetail.Packages.ToString(),
				ChargeableWeight = invoiceSummaryDetail.ChargeableWeight != null ? ((decimal)invoiceSummaryDetail.ChargeableWeight).ToString() : null,
				Master = invoiceSummaryDetail.Master,
				House = invoiceSummaryDetail.House,
				Transport = invoiceSummaryDetail.Transport,
				Description = invoiceSummaryDetail.Description,
				TotalNetAmount = invoiceSummaryDetail.TotalNetAmount.ToString("N2"),
				TotalVatAmount = invoiceSummaryDetail.TotalVatAmount.ToString("N2"),
				FormattedChargeSummary = string.Join(Environment.NewLine, (from x in invoiceSummaryDetail.Charges select x.ChargeSummary)),
				FormattedNetAmount = string.Join(Environment.NewLine, (from x in invoiceSummaryDetail.Charges select x.NetAmount.ToString("N2"))),
				FormattedVatAmount = string.Join(Environment.NewLine, (from x in invoiceSummaryDetail.Charges select x.VatAmount.ToString("N2")))
			};

			return invoiceSummaryLine;
		}

		/// <summary>
		/// Copies invoice-level values into the result; the caller sets the captions and charge
		/// rows afterwards.
		/// </summary>
		private static void PopulateMainReportBody(ConsolidatedSalesInvoiceDataSource dataSourceToPopulate,
			Sequoia.Server.Client.JobCostingService.ConsolidatedInvoice.ConsolidatedSalesInvoiceDetail invoiceDetail)
		{
			dataSourceToPopulate.FormattedInvoiceAddress = invoiceDetail.Invoicee;
			dataSourceToPopulate.InvoiceeVatNumber = invoiceDetail.InvoiceeVatNumber;

			dataSourceToPopulate.InvoiceNumber = invoiceDetail.InvoiceNumber;
			// "d" gives the current culture's short date, so the text depends on the thread
			// culture when the report is built.
			dataSourceToPopulate.InvoiceTaxDate = invoiceDetail.TaxDate.ToString("d");

			dataSourceToPopulate.AccountNumber = invoiceDetail.AccountNumber;
			dataSourceToPopulate.PaymentTerms = invoiceDetail.PaymentTerms;
			dataSourceToPopulate.OtherInformation = invoiceDetail.OtherReference;
			dataSourceToPopulate.YourReference = invoiceDetail.YourReference;

			// Both period dates use the same short-date pattern as the tax date.
			dataSourceToPopulate.SummaryDetail = string.Format("Invoice as per attached summary of charges " +
				"between {0:d} and {1:d}",
				invoiceDetail.DateFrom, invoiceDetail.DateTo);

			dataSourceToPopulate.Currency = invoiceDetail.Currency;
			dataSourceToPopulate.TotalNetAmount = invoiceDetail.TotalNetAmount.ToString("N2");
			dataSourceToPopulate.TotalVatAmount = invoiceDetail.TotalVatAmount.ToString("N2");
			// All three totals use N2, two decimals with group separators, and keep a leading
			// minus sign for credits.
			dataSourceToPopulate.InvoiceTotal = invoiceDetail.InvoiceTotal.ToString("N2");
		}
	}
}
