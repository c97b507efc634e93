/*
 * Turns the incoming CollectionNoteReportData into the printable collection note report.
 * GetReportDataSource builds one CollectionNoteReportDataSource record. It adds images, then
 * copies and parses the field values. It then swaps ReferenceData.ReportDataSource for a one-item
 * list and sets the display name, link and key. Images and trading conditions both depend on the
 * site's collection note configuration, which is fetched from the transportation service once for
 * each. When trading conditions are enabled and non-empty, a child trading conditions report is
 * added to ReferenceData.ChildReportReferenceData.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Sequoia.Reporting.Reports.SalesInvoice;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Reporting.Reports.CollectionNoteDeliveryNoteReport
{
    public class CollectionNoteReportPrinter : XtraReportPrintingBase
    {
        #region Fields

        private readonly ITransportationServiceClient m_TransportationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Null until GetReportDataSource runs; Name returns it.
        /// </summary>
        private string m_ReportDisplayName;

        #endregion

        #region Constructor

        public CollectionNoteReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_TransportationServiceClient = serviceClientFactory.GetServiceClient<ITransportationServiceClient>();
        } 

        #endregion

        #region Properties

        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return false; }
        }

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        public override string LinkUri { get; set; }

        public override string Name
        {
            get { return m_ReportDisplayName; }
        } 

        #endregion

        #region Overrides

        protected override void GetReportDataSource()
        {
            // The as-cast gives null for both a missing source and one of another type, and both
            // cases throw below.
            var reportData = ReferenceData.ReportDataSource as CollectionNoteReportData;
            if(reportData == null)
            {
                throw new System.NullReferenceException("Report Data Source is null");
            }

            var dataSource = new CollectionNoteReportDataSource();

            RetrieveAndSetImages(dataSource, reportData);

            PopulateDataSource(dataSource, reportData);

            // Slashes are replaced, presumably so the name can serve as a file name; for example "
            // CN/12/7 " becomes "Collection Note CN_12_7", and a null number gives "Collection
            // Note ".
            m_ReportDisplayName = string.Format("Collection Note {0}", reportData.CollectionNoteNumber?.Trim().Replace('/', '_'));
            // From here ReferenceData.ReportDataSource no longer holds the
            // CollectionNoteReportData, so everything read from it must be taken before this line.
            ReferenceData.ReportDataSource = new List<CollectionNoteReportDataSource> {dataSource};

            LinkUri = @"\transportation\collectionNoteReport";
            // Master link
            Key = reportData.ParentId;

            // This fetches the configuration a second time, separately from the fetch in
            // RetrieveAndSetImages.
            var tradingConditions = GetTradingConditions();

            // The value is empty when there is no configuration, when the flag is off, or when the
            // service returns nothing.
            if (!string.IsNullOrEmpty(tradingConditions))
            {
                var conditionsDataSource = new TradingConditionsBindingSource { TradingConditions = tradingConditions };

                IReportReferenceData tradingConditionsReferenceData = new ReportReferenceData();
                tradingConditionsReferenceData.ReportName = "TradingConditionsReport";
                tradingConditionsReferenceData.ReportDataSource = new List<TradingConditionsBindingSource> { conditionsDataSource };
                tradingConditionsReferenceData.ChildTemplatePath = @"CYRETIX.Sequoia.Reporting.Reports.CollectionNoteDeliveryNoteReport.TradingConditionsReport.repx";

                // Appending rather than replacing keeps any child reports that were already
                // registered.
                ReferenceData.ChildReportReferenceData.Add(tradingConditionsReferenceData);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each missing piece returns early. Header and footer are set whenever a configuration
        /// exists. The driver photo needs the configuration flag, a DriverGuid and a driver
        /// returned by the service.
        /// </summary>
        private void RetrieveAndSetImages(CollectionNoteReportDataSource dataSource, CollectionNoteReportData data)
        {
            var configuration = GetCollectionNoteConfiguration();
            if (configuration == null)
            {
                return;
            }
            var bitmapGenerator = new BitmapGenerator();
            dataSource.HeaderImage = bitmapGenerator.GetBitmapFromBytes(configuration.HeaderContent);
            dataSource.FooterImage = bitmapGenerator.GetBitmapFromBytes(configuration.FooterContent);

            if (!configuration.IncludeDriverPhoto)
            {
                return;
            }
            if (!data.DriverGuid.HasValue)
            {
                return;
            }
            var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISite>(data.DriverGuid.Value);
            var driver = m_TransportationServiceClient.GetDriver(entityIdentifier);
            if (driver == null)
            {
                return;
            }
            dataSource.DriverImage = bitmapGenerator.GetBitmapFromBytes(driver.Photo);
        }

        /// <summary>
        /// The site comes from ReferenceData.SiteId. The result may be null, and both callers
        /// handle that.
        /// </summary>
        private ICollectionNoteConfiguration GetCollectionNoteConfiguration()
        {
            var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISite>(ReferenceData.SiteId);
            return m_TransportationServiceClient.GetCollectionNoteConfiguration(entityIdentifier);
        }

        private string GetTradingConditions()
        {
            // Comparing with true makes a null configuration and a false flag both yield an empty
            // string.
            return GetCollectionNoteConfiguration()?.IncludeTradingConditions == true
                ? m_TransportationServiceClient.GetConfiguredTradingConditions(TradingConditionsType.ACollectionNoteTradingCondition)
                : "";
        }

        private void PopulateDataSource(CollectionNoteReportDataSource dataSource, CollectionNoteReportData data)
        {
            // InjectFrom copies properties that match by name and type. The string
            // NumberOfPackages and GrossWeight on the input do not match the numeric targets, so
            // they are parsed below.
            dataSource.InjectFrom(data);

            int numberOfPackages;
            // "12" gives 12, while "12 boxes" or an empty value leaves the property null.
            if (int.TryParse(data.NumberOfPackages, out numberOfPackages))
            {
                dataSource.NumberOfPackages = numberOfPackages;
            }

            decimal grossWeight;
            // Parsing uses the current culture, so "1250.5" gives 1250.5 only where '.' is the
            // decimal separator. Text that does not parse leaves the property null.
            if (decimal.TryParse(data.GrossWeight, out grossWeight))
            {
                dataSource.GrossWeight = grossWeight;
            }

        } 

        #endregion

    }
}
