/*
 * Builds a sales invoice or credit note report from the SalesInvoiceReportData held in
 * ReferenceData. GetReportDataSource drives the work: it picks the display name, fills logos and
 * the mid panel from the site's job costing configuration, then replaces the raw data with a
 * one-item list of SalesInvoiceDataSource. It also sets the link, key and ReportInformation
 * published under the event name. Invoices with more than 18 charge lines get extra child reports
 * using a continuation template. Name and ReportInformationToPublish stay null until
 * GetReportDataSource has set them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;

namespace CYRETIX.Sequoia.Reporting.Reports.SalesInvoice
{
    [Serializable]
    public class SalesInvoiceReportPrinter : XtraReportPrintingBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private ReportInformation m_ReportInformation;
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private string m_ReportDisplayName;
        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return true; }
        }
        public override string EventName
        {
            get { return "salesInvoiceGeneratedEvent"; }
        }
        public override ReportInformation ReportInformationToPublish
        {
            get { return m_ReportInformation; }
        }
        public override string LinkUri { get; set; }

        public override string Name
        {
            get { return m_ReportDisplayName; }
        }
        public SalesInvoiceReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
        }

        protected override void GetReportDataSource()
        {
            // The "as" cast gives null both when the source is missing and when it is another
            // type, so either case throws below.
            var data = ReferenceData.ReportDataSource as SalesInvoiceReportData;

            if (data == null)
            {
                throw new NullReferenceException(@"Report Data Source is null");
            }

            // A negative total makes a credit note, so a total of -12.50 on invoice 1001 gives
            // "Credit Note_1001". A total of zero counts as a sales invoice.
            m_ReportDisplayName = Convert.ToDecimal(data.InvoiceTotal) < 0
                ? string.Format("Credit Note_{0}", data.InvoiceNumber)
                : string.Format("Sales Invoice_{0}", data.InvoiceNumber);

            // The images are written onto data before GenerateSalesInvoiceDataSource reads it.
            RetrieveAndSetImages(data);

            var dataSource = SalesInvoiceDataSource.GenerateSalesInvoiceDataSource(data);

            // On a null result ReferenceData keeps the raw data, and LinkUri, Key and the
            // published ReportInformation are left unset.
            if (dataSource == null)
            {
                return;
            }

            ReferenceData.ReportDataSource = new List<SalesInvoiceDataSource> { dataSource };
            
            LinkUri = @"\jobcosting\salesInvoiceReport";

            Key = data.ParentId;

            m_ReportInformation = new ReportInformation
            {
                Id = Key,
                ReportName = ReferenceData.ReportName,
                ReportTitle = ReferenceData.ReportName
            };

            // A null ChargeLines counts as zero lines. With 19 or more lines, continuation reports
            // are added.
            if ((data.ChargeLines?.Count ?? 0) <= 18)
            {
                return;
            }

            SetContinuationReports(data);
        }

        private void RetrieveAndSetImages(SalesInvoiceReportData data)
        {
            IJobCostingSiteConfiguration configuration = m_JobCostingServiceClient.GetSiteConfiguration(m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.ISite>(ReferenceData.SiteId));

            // A missing configuration is only logged, and the data's logos and mid panel are left
            // as they were.
            if (configuration == null)
            {
                Logger.Debug(x => x.Message(@"No site configuration found for Site: [{0}]", ReferenceData.SiteId));
                return;
            }

            data.HeaderLogo = configuration.SalesInvoiceHeaderLogo;
            data.FooterLogo = SetFooter(configuration, data.InvoiceCurrency);
            data.MidPanel = configuration.SalesInvoiceMidPanel;
        }

        /// <summary>
        /// Uses the footer logo for the invoice currency first and falls back to the entry marked
        /// IsDefault. Returns null when the list is null or empty, or when neither lookup finds a
        /// logo.
        /// </summary>
        private byte[] SetFooter(IJobCostingSiteConfiguration configuration, string dataInvoiceCurrency)
        {
            if (configuration.SalesInvoiceFooterLogos == null || !configuration.SalesInvoiceFooterLogos.Any())
            {
                return null;
            }

            byte[] retVal = configuration.SalesInvoiceFooterLogos.Where(x => x.CurrencyCode == dataInvoiceCurrency).Select(y => y.FooterLogo).FirstOrDefault();

            // A currency match whose logo is null also falls through to the default entry.
            if (retVal == null)
            {
                retVal = configuration.SalesInvoiceFooterLogos.Where(x => x.IsDefault).Select(y => y.FooterLogo).FirstOrDefault();
            }

            return retVal;
        }


        private void SetContinuationReports(SalesInvoiceReportData data)
        {
            var dataSource = SalesInvoiceDataSource.GenerateSalesInvoiceContinuationDataSource(data);

            if (dataSource == null || !dataSource.Any())
            {
                return;
            }

            // Numbering starts at 1, so the first continuation report gets the suffix "_1".
            int reportNo = 1;

            foreach (var source in dataSource)
            {
                SetContinuationReport(source, reportNo);
                reportNo++;
            }
        }

        private void SetContinuationReport(SalesInvoiceDataSource dataSource, int reportNo)
        {
            IReportReferenceData newReportReferenceData = new ReportReferenceData();

            // For a parent report named "Invoice", the second continuation report is named
            // "Invoice_2".
            newReportReferenceData.ReportName = string.Format("{0}_{1}", ReferenceData.ReportName, reportNo);
            newReportReferenceData.ReportDataSource = new List<SalesInvoiceDataSource> { dataSource };
            newReportReferenceData.ReferenceNumber = ReferenceData.ReferenceNumber;
            // The child copies the parent's reference number and renders its own page through the
            // continuation template. It is then added to the parent's ChildReportReferenceData
            // list.
            newReportReferenceData.ChildTemplatePath = @"CYRETIX.Sequoia.Reporting.Reports.SalesInvoice.ContinuationReport.repx";

            ((ReportReferenceData)ReferenceData).ChildReportReferenceData.Add(newReportReferenceData);
        }
    }
}
