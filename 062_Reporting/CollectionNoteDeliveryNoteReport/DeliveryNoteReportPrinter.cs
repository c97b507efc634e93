/*
 * Turns the DeliveryNoteReportData held in ReferenceData into a one-row list of
 * DeliveryNoteReportDataSource for the delivery note template, and may attach a trading conditions
 * child report. GetReportDataSource drives the work. It checks the incoming data, loads images
 * from the site's delivery note configuration, and copies and parses the note fields. It then sets
 * the display name, link and key, and asks GetTradingConditions whether a child report is needed.
 * Image loading and trading conditions each fetch the configuration separately through the
 * transportation service client, so every run makes two configuration calls.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Reporting.Reports.CollectionNoteDeliveryNoteReport
{
    using CYRETIX.Sequoia.Common.Domain.Events;

    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Reports;
    using Omu.ValueInjecter;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public class DeliveryNoteReportPrinter : XtraReportPrintingBase
    {
        private readonly CYRETIX.Sequoia.Server.Client.TransportationService.ITransportationServiceClient m_TransportationServiceClient;

        private readonly CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Set only in GetReportDataSource, so Name returns null until that method has run.
        /// </summary>
        private string m_ReportDisplayName;

        public override bool ShouldRaiseReportReceivedEvent
        {
            get
            {
                return false;
            }
        }

        public override bool DeleteOldRecords
        {
            get
            {
                return true;
            }
        }

        public override string LinkUri { get; set; }

        public override string Name
        {
            get
            {
                return m_ReportDisplayName;
            }
        }

        /// <summary>
        /// Resolves the transportation client from the factory once. The entities provider is kept
        /// for building site identifiers.
        /// </summary>
        public DeliveryNoteReportPrinter(
            CYRETIX.Sequoia.Server.Client.IServiceClientFactory serviceClientFactory,
            CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_TransportationServiceClient =
                serviceClientFactory
                    .GetServiceClient<CYRETIX.Sequoia.Server.Client.TransportationService.ITransportationServiceClient
                    >();
        }

        protected override void GetReportDataSource()
        {
            // The as-cast gives null both when nothing is set and when the value is another type,
            // so either case throws here. The value is replaced by a list further down, so a
            // second call on the same ReferenceData also throws.
            var reportData = ReferenceData.ReportDataSource as DeliveryNoteReportData;
            if (reportData == null)
            {
                throw new NullReferenceException("Report Data Source is null");
            }
            var dataSource = new DeliveryNoteReportDataSource();
            RetrieveAndSetImages(dataSource);
            PopulateDataSource(dataSource, reportData);

            // Trims the note number and swaps slashes for underscores. For example, " DN/12/3 "
            // gives "Delivery Note DN_12_3", and a null number gives "Delivery Note ".
            m_ReportDisplayName = string.Format(
                "Delivery Note {0}",
                reportData.DeliveryNoteNumber?.Trim().Replace('/', '_'));

            ReferenceData.ReportDataSource = new List<DeliveryNoteReportDataSource> { dataSource };
            LinkUri = @"\transportation\deliveryNoteReport";
            Key = reportData.ParentId; 

            // The child report is added only when the configured text is non-empty. A null or
            // empty result leaves the main report alone in ReferenceData.
            var tradingConditionsText = GetTradingConditions();
            if (string.IsNullOrEmpty(tradingConditionsText))
            {
                return;
            }

            var tradingConditionsBindingSource = new TradingConditionsBindingSource
                                                 {
                                                     TradingConditions = tradingConditionsText
                                                 };

            var tradingConditionsReferenceData =
                new CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService.ReportReferenceData();
            tradingConditionsReferenceData.ReportName = "TradingConditionsReport";
            tradingConditionsReferenceData.ReportDataSource = new List<TradingConditionsBindingSource>
                                                              {
                                                                  tradingConditionsBindingSource
                                                              };
            tradingConditionsReferenceData.ChildTemplatePath =
                "CYRETIX.Sequoia.Reporting.Reports.CollectionNoteDeliveryNoteReport.TradingConditionsReport.repx";
            ReferenceData.ChildReportReferenceData.Add(tradingConditionsReferenceData);
        }

        private void RetrieveAndSetImages(DeliveryNoteReportDataSource dataSource)
        {
             // When no configuration is returned, all three images stay null.
             var configuration = GetDeliveryNoteConfiguration();
            if (configuration != null)
            {
                var converter = new CYRETIX.Sequoia.Reporting.Reports.SalesInvoice.BitmapGenerator();
                dataSource.HeaderImage = converter.GetBitmapFromBytes(configuration.HeaderContent);
                dataSource.FooterImage = converter.GetBitmapFromBytes(configuration.FooterContent);
                dataSource.ExtraImage = converter.GetBitmapFromBytes(configuration.ExtraContent);
            }
        }

        private CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IDeliveryNoteConfiguration GetDeliveryNoteConfiguration()
        {
            // Wraps the SiteId from ReferenceData as a site identifier. The service may return
            // null, and the callers check for it.
            IEntityIdentifier identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.ISite>(ReferenceData.SiteId);
            return m_TransportationServiceClient.GetDeliveryNoteConfiguration(identifier);
        }

        private string GetTradingConditions()
        {
            // Returns an empty string when there is no configuration or IncludeTradingConditions
            // is off. Otherwise it returns the application-wide text, which may itself be empty.
            var configuration = GetDeliveryNoteConfiguration();
            if (configuration == null)
            {
                return "";
            }

            if (!configuration.IncludeTradingConditions)
            {
                return "";
            }

            return m_TransportationServiceClient.GetConfiguredTradingConditions(
                TradingConditionsType.ApplicationWide);
        }

        private void PopulateDataSource(DeliveryNoteReportDataSource dataSource, DeliveryNoteReportData data)
        {
            // InjectFrom copies properties whose names and types match. The package count and
            // weight arrive as strings, so they are parsed below instead.
            dataSource.InjectFrom(data);
            int numPackages;
            // "12" gives 12, while text that does not parse, such as "12.5" or an empty string,
            // leaves the value null.
            if (int.TryParse(data.NumberOfPackages, out numPackages))
            {
                dataSource.NumberOfPackages = numPackages;
            }

            decimal grossWeight;
            // Parsing uses the current culture, so "3,5" and "3.5" can read differently by locale.
            // A failed parse leaves the value null.
            if (decimal.TryParse(data.GrossWeight, out grossWeight))
            {
                dataSource.GrossWeight = grossWeight;
            }
        }
    }
}
