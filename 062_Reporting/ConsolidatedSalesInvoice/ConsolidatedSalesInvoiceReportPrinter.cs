/*
 * Prepares a consolidated sales invoice for printing. GetReportDataSource fetches the invoice
 * detail through the job costing client and names the report as a credit note or a sales invoice
 * by the sign of the total. It builds the data source, adds site images from the site
 * configuration, and replaces the reference data's source with it. It also registers a
 * continuation child report that shares the same data source. Name and ReportInformationToPublish
 * only carry values after GetReportDataSource has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Reporting.Reports.SalesInvoice;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.JobCostingService.ConsolidatedInvoice;

namespace CYRETIX.Sequoia.Reporting.Reports.ConsolidatedSalesInvoice
{
    [Serializable]
    public class ConsolidatedSalesInvoiceReportPrinter : XtraReportPrintingBase
    {
        #region Readonly Fields

        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion



        public override bool ShouldRaiseReportReceivedEvent => true;
        public override string EventName => "salesInvoiceGeneratedEvent";

        private ReportInformation m_ReportInformation;

        public override ReportInformation ReportInformationToPublish => m_ReportInformation;

        public override string LinkUri { get; set; }

        private readonly IJobCostingServiceClient m_JobCostingServiceClient;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public override string Name => m_ReportDisplayName;

        private string m_ReportDisplayName;

        /// <summary>
        /// The job costing client is obtained once from the factory and reused for both the invoice
        /// detail and the site configuration calls.
        /// </summary>
        public ConsolidatedSalesInvoiceReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
        }

        protected override void GetReportDataSource()
        {
            // ReferenceData.ReportDataSource must arrive as an IEntityIdentifier for the invoice;
            // null or any other type ends in the exception below.
            var reportSource = ReferenceData.ReportDataSource as IEntityIdentifier;

            if (reportSource == null) throw new NullReferenceException("Report Data Source is null");

            ConsolidatedSalesInvoiceDetail consolidatedInvoiceDetail =
                m_JobCostingServiceClient.GetConsolidatedInvoiceDetail(reportSource);

            // The sign of the total chooses the name: a total of -12.50 for invoice 1001 gives
            // "Credit Note_1001", while zero or a positive total gives "Sales Invoice_1001".
            m_ReportDisplayName = (Convert.ToDecimal(consolidatedInvoiceDetail.InvoiceTotal) < 0)
                ? $"Credit Note_{consolidatedInvoiceDetail.InvoiceNumber}"
                : $"Sales Invoice_{consolidatedInvoiceDetail.InvoiceNumber}";

            var dataSource = ConsolidatedSalesInvoiceDataSource.GenerateConsolidatedSalesInvoiceDataSource(consolidatedInvoiceDetail);

            //images are retrieved from SiteConfiguration while not included in the InvoiceDetail.
            PopulateInvoiceImages(dataSource);
            // From here the source is a one-item list of the built invoice rather than the
            // identifier, so running this method again on the same reference data would fail the
            // check above.
            ReferenceData.ReportDataSource = new List<ConsolidatedSalesInvoiceDataSource> { dataSource };

            LinkUri = "\\jobcosting\\consolidatedSalesInvoiceReport";

            // One job costing header id per charge summary, duplicates included. The same list is
            // published in the report information.
            AssociatedKeys = consolidatedInvoiceDetail.ChargeSummaries.Select(x => x.AssociatedJobCostingHeaderId).ToList();

            m_ReportInformation = new ReportInformation { AssociatedIds = AssociatedKeys, ReportName = ReferenceData.ReportName, ReportTitle = ReferenceData.ReportName };

            SetContinuationReport(dataSource, dataSource.InvoiceNumber);
        }


        #region Methods

        private void PopulateInvoiceImages(ConsolidatedSalesInvoiceDataSource dataSource)
        {
            var siteConfiguration = m_JobCostingServiceClient.GetSiteConfiguration(
                m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.ISite>(
                    ReferenceData.SiteId));

            // Without site configuration, the three images stay null and the report is still
            // produced.
            if (siteConfiguration == null)
            {
                Logger.Debug(x => x.Message("No configuration found for SiteID: [{0}]. No images will be set on report", ReferenceData.SiteId));
                return;
            }

            var bitmapGenerator = new BitmapGenerator();

            dataSource.HeaderImage = ConvertConfigurationImageToBitmap(bitmapGenerator, siteConfiguration.SalesInvoiceHeaderLogo);
            dataSource.MidPanelImage = ConvertConfigurationImageToBitmap(bitmapGenerator, siteConfiguration.SalesInvoiceMidPanel);
            // Uses the first footer logo whose currency matches the invoice. If there is none, or
            // its bytes are null, it falls back to the first logo flagged IsDefault. With no logo
            // list at all, the footer image ends up null.
            dataSource.FooterImage = ConvertConfigurationImageToBitmap(bitmapGenerator,
                siteConfiguration.SalesInvoiceFooterLogos?.Where(x => x.CurrencyCode == dataSource.Currency)
                    .Select(y => y.FooterLogo).FirstOrDefault() ??
                siteConfiguration.SalesInvoiceFooterLogos?.Where(x => x.IsDefault).Select(y => y.FooterLogo)
                    .FirstOrDefault());
        }

        private System.Drawing.Bitmap ConvertConfigurationImageToBitmap(BitmapGenerator bitmapGenerator, byte[] imageToConvert)
        {
            // Null or empty bytes give a null bitmap, so the generator only receives non-empty
            // data and a missing logo just leaves that image unset.
            if (imageToConvert == null || imageToConvert.Length == 0)
            {
                return null;
            }
            return bitmapGenerator.GetBitmapFromBytes(imageToConvert);
        }

        /// <summary>
        /// Adds a child report named "&lt;ReportName&gt;_&lt;reportNo&gt;" with the same reference
        /// number and the continuation template. It shares the same data source object, so both
        /// reports print identical invoice data.
        /// </summary>
        private void SetContinuationReport(ConsolidatedSalesInvoiceDataSource dataSource, string reportNo)
        {
            var childReportReferenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.PrintService.IReportReferenceData>();
            childReportReferenceData.ReportName = $"{ReferenceData.ReportName}_{reportNo}";
            childReportReferenceData.ReportDataSource =
                new List<ConsolidatedSalesInvoiceDataSource> { dataSource };
            childReportReferenceData.ReferenceNumber = ReferenceData.ReferenceNumber;
            childReportReferenceData.ChildTemplatePath = @"CYRETIX.Sequoia.Reporting.Reports.ConsolidatedSalesInvoice.ContinuationReport.repx";
            ReferenceData.ChildReportReferenceData.Add(childReportReferenceData);
        }
        #endregion
    }
}
