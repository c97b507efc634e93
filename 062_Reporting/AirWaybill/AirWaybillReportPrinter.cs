/*
 * Builds the data for a multi-page air waybill print job. GetReportDataSource fetches the waybill
 * header for the identifier passed in the reference data. It replaces that identifier with a
 * single-page data source and sets the link, key and information published with the
 * generated-report event. SetChildReports then appends fourteen child reports that alternate
 * trading-terms pages with the other waybill copies. Both service clients are created lazily from
 * the factory and cached. The credential set on the transportation client while fetching the
 * header stays in place for its later terms and image calls.
 */
using System.IO;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;

namespace CYRETIX.Sequoia.Reporting.Reports.AirWaybill
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using System.IO;
    using CYRETIX.Sequoia.Common.Domain.Impl;
    using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using ConfigurationService = CYRETIX.Sequoia.Server.Client.ConfigurationService;

    [Serializable]
    public class AirWaybillReportPrinter : XtraReportPrintingBase
    {
        /// <summary>
        /// Factory used to create each service client the first time its property is read.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        
        private ITransportationServiceClient m_TransportationServiceClient;

        private ConfigurationService.ITransportationConfigurationServiceClient m_TransportationConfigurationServiceClient;

        /// <summary>
        /// Built in GetReportDataSource and returned through ReportInformationToPublish; it stays
        /// null if no header was found.
        /// </summary>
        private ReportInformation m_ReportInformation;

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        public override string LinkUri { get; set; }

        public ITransportationServiceClient TransportationServiceClient
        {
            // Created on first use and then reused, so the credential set in GetWaybillHeader
            // applies to every later call through this property.
            get { return m_TransportationServiceClient ?? (m_TransportationServiceClient = m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>()); }
        }

        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return true; }
        }

        public override string EventName
        {
            get
            {
                return "airWaybillReportGenerated";
            }
        }

        public override ReportInformation ReportInformationToPublish
        {
            get
            {
                return m_ReportInformation;
            }
        }

        public ConfigurationService.ITransportationConfigurationServiceClient TransportationConfigurationServiceClient
        {
            get
            {
                return m_TransportationConfigurationServiceClient ??
                       (m_TransportationConfigurationServiceClient =
                        m_ServiceClientFactory.GetServiceClient<ConfigurationService.ITransportationConfigurationServiceClient>());
            }
        }

        public AirWaybillReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }
        
        protected override void GetReportDataSource()
        {
            // The reference data arrives holding an identifier DTO and leaves holding the list of
            // page data sources, so this method must run before rendering.
            var airWaybillIdentifierDto = ReferenceData.ReportDataSource as AirWaybillIdentifierDto;
            Check.ObjectNotNull(airWaybillIdentifierDto, "airWaybillIdentifierDto");
            Check.ObjectNotNull(airWaybillIdentifierDto.Parent, "airWaybillIdentifierDtoParent");

            var airWaybillHeader = GetWaybillHeader(airWaybillIdentifierDto);

            // With no header, no data source, key, report information or child reports are set.
            if (airWaybillHeader == null)
            {
                return;
            }

            var dataSouce = AirWaybillDataSource.CreateFromAirWaybillHeader(airWaybillHeader);
            // The main report is the shipper's original, numbered 3; every other copy is added as
            // a child report.
            dataSouce.PageNumber = 3;
            dataSouce.PageIdentifier = "Original 3 (for Shipper)";

            if (airWaybillHeader.AirWaybillType != AirWaybillType.Master)
            {
                // Only House and MasterHouse waybills get the enterprise header image.
                GetHouseHeaderImage(dataSouce);
            }

            IList<AirWaybillDataSource> reportDataSource = new List<AirWaybillDataSource> { dataSouce };
            ReferenceData.ReportDataSource = reportDataSource;

            LinkUri = "\\transportation\\airwaybill";
            Key = airWaybillIdentifierDto.Parent.EntityId;

            m_ReportInformation = new ReportInformation
                                  {
                                      Id = this.Key,
                                      ReportName = this.ReferenceData.ReportName,
                                      ReportTitle = this.ReferenceData.ReportName
                                  };

            // Added after the key and main data source are set, so each child copies the parent's
            // reference number and report name.
            SetChildReports(airWaybillHeader);
        }

        private void SetChildReports(IAirWaybillHeader airWaybillHeader)
        {
            // Terms are fetched once and shared by every terms page.
            var textTerms = GetAirWaybillTerms(airWaybillHeader);

            // Child reports with odd numbers from 1 to 13 are terms pages and the even ones are
            // waybill copies. Terms pages 1, 5 and 7 carry the terms text, while 3, 9, 11 and 13
            // are passed null, so they print blank.
            SetTermsChildReport(false, textTerms, 1);

            SetAirWaybillChildReport(airWaybillHeader, 8, "Copy 8 (for Agent)", 2);

            SetTermsChildReport(true, textTerms, 3);

            SetAirWaybillChildReport(airWaybillHeader, 1, "Original 1 (for Issuing Carrier)", 4);

            SetTermsChildReport(false, textTerms, 5);

            SetAirWaybillChildReport(airWaybillHeader, 2, "Original 2 (for Consignee)", 6);

            SetTermsChildReport(false, textTerms, 7);

            SetAirWaybillChildReport(airWaybillHeader, 4, "Copy 4 (Delivery Receipt)", 8);

            SetTermsChildReport(true, textTerms, 9);

            SetAirWaybillChildReport(airWaybillHeader, 5, "Copy 5 (Extra Copy)", 10);

            SetTermsChildReport(true, textTerms, 11);

            SetAirWaybillChildReport(airWaybillHeader, 6, "Copy 6 (Extra Copy)", 12);

            SetTermsChildReport(true, textTerms, 13);

            SetAirWaybillChildReport(airWaybillHeader, 7, "Copy 7 (Extra Copy)", 14);

        }

        private void SetAirWaybillChildReport(IAirWaybillHeader airWaybillHeader, int pageNumber, string pageDescription, int reportNo)
        {
            // Master waybills use the master template and every other type the house template.
            var repxName = airWaybillHeader.AirWaybillType == AirWaybillType.Master
                ? "CYRETIX.Sequoia.Reporting.Reports.AirWaybill.AirWaybillMasterReport.repx"
                : "CYRETIX.Sequoia.Reporting.Reports.AirWaybill.AirWaybillHouseReport.repx";

            var dataSource = AirWaybillDataSource.CreateFromAirWaybillHeader(airWaybillHeader);
            dataSource.PageNumber = pageNumber;
            dataSource.PageIdentifier = pageDescription;

            if (airWaybillHeader.AirWaybillType != AirWaybillType.Master)
            {
                GetHouseHeaderImage(dataSource);
            }

            IReportReferenceData childReportReferenceData = new ReportReferenceData();
            // Waybill children are named after the parent report with a suffix, for example
            // "Report_2"; terms children use a fixed prefix instead.
            childReportReferenceData.ReportName = string.Format("{0}_{1}",ReferenceData.ReportName,reportNo);
            childReportReferenceData.ReportDataSource = new List<AirWaybillDataSource> { dataSource };
            childReportReferenceData.ReferenceNumber = ReferenceData.ReferenceNumber;
            childReportReferenceData.ChildTemplatePath = repxName;
            ((ReportReferenceData)ReferenceData).ChildReportReferenceData.Add(childReportReferenceData);
        }

        private void SetTermsChildReport(bool isBlank, string terms, int reportNo)
        {
            IReportReferenceData childReportReferenceData1 = new ReportReferenceData();
            childReportReferenceData1.ReportName = string.Format("{0}{1}", "AirWaybillTermsReport_",reportNo);
            childReportReferenceData1.ReferenceNumber = ReferenceData.ReferenceNumber;
            childReportReferenceData1.ChildTemplatePath = "CYRETIX.Sequoia.Reporting.Reports.AirWaybill.AirWaybillTermsReport.repx";
            childReportReferenceData1.ReportDataSource = new List<AirWaybillTermsDataSource>
                                                         {
                                                             new AirWaybillTermsDataSource
                                                             {
                                                                 // A blank terms page still gets a data source, with
                                                                 // null trading conditions.
                                                                 AirWayBillTradingConditions = isBlank ? null : terms
                                                             }
                                                         };

            ((ReportReferenceData)ReferenceData).ChildReportReferenceData.Add(childReportReferenceData1);
        }

        private string GetAirWaybillTerms(IAirWaybillHeader airWaybillHeader)
        {
            // House and MasterHouse waybills print the enterprise trading conditions; masters
            // print the master trading conditions from the transportation service.
            if (airWaybillHeader.AirWaybillType != AirWaybillType.Master)
            {
                return GetTradingConditions();
            }

            return GetAirWaybillTerms();

        }

        private string GetAirWaybillTerms()
        {
            IAirWaybillTerms airWaybillTerms = TransportationServiceClient.GetAirWaybillTerms();

            // A null terms object or empty master conditions both give an empty string, so the
            // terms pages never receive null from this path.
            if (airWaybillTerms == null || string.IsNullOrEmpty(airWaybillTerms.MasterTradingConditions))
            {
                return string.Empty;
            }

            return airWaybillTerms.MasterTradingConditions;
        }

        private string GetTradingConditions()
        {
            var enterpriseAirWayBillConfiguration = TransportationConfigurationServiceClient.GetEnterpriseAirWaybillConfiguration();

            if (enterpriseAirWayBillConfiguration != null)
            {
                return enterpriseAirWayBillConfiguration.TradingConditions;
            }

            return string.Empty;
        }

        private IAirWaybillHeader GetWaybillHeader(AirWaybillIdentifierDto airWaybillIdentifierDto)
        {
            IAirWaybillHeader airWaybillHeader = null;
            // The requesting user's ID is placed on a new credential and attached to the cached
            // client before any waybill fetch.
            var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential>();
            credential.UserId = airWaybillIdentifierDto.UserId;
            this.TransportationServiceClient.Credential = credential;

            // Each waybill type has its own service call; a type outside these three leaves the
            // header null, so the caller sets nothing.
            switch (airWaybillIdentifierDto.AirWaybillType)
            {
                case AirWaybillType.House:

                    airWaybillHeader =
                        TransportationServiceClient.GetHouseAirWaybill(EntityIdentifierDtoMapper.ToDomain(airWaybillIdentifierDto.Parent, m_DomainEntitiesProvider));

                    break;

                case AirWaybillType.Master:

                    airWaybillHeader =
                        TransportationServiceClient.GetMasterAirWaybill(EntityIdentifierDtoMapper.ToDomain(airWaybillIdentifierDto.Parent, m_DomainEntitiesProvider));

                    break;

                case AirWaybillType.MasterHouse:

                    airWaybillHeader =
                        TransportationServiceClient.GetMasterHouseAirWaybill(EntityIdentifierDtoMapper.ToDomain(airWaybillIdentifierDto.Parent, m_DomainEntitiesProvider));

                    break;
            }

            return airWaybillHeader;
        }

        private void GetHouseHeaderImage(AirWaybillDataSource reportDataSource)
        {
            // Called for the main page and for each of the seven waybill copies, so a non-master
            // print fetches the configuration eight times.
            var enterpriseAirWayBillConfiguration = TransportationServiceClient.GetEnterpriseAirWaybillConfiguration();

            if (enterpriseAirWayBillConfiguration != null)
            {
                reportDataSource.HeaderImage = GetBitmapFromBytes(enterpriseAirWayBillConfiguration.HouseImage);
            }
        }

        private Bitmap GetBitmapFromBytes(byte[] houseImage)
        {
            // A missing or empty image leaves HeaderImage null rather than failing on an empty
            // stream.
            if (houseImage == null || houseImage.Length == 0)
            {
                return null;
            }

            using (var ms = new MemoryStream(houseImage))
            {
                // A Bitmap loaded from a stream needs that stream to stay open, so the copy made
                // here is what lets the MemoryStream be disposed.
                return new Bitmap(new Bitmap(ms));
            }
        }
    }
}
