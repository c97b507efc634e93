/*
 * Builds the data source for a Tad report from one of two inputs: a BusinessObjectSummary that
 * loads an NctsDeclaration, or a CtcDeclarationReportData object. GetReportDataSource chooses the
 * path by the runtime type of ReferenceData.ReportDataSource. Either path replaces that source
 * with a one-element list of TadReportObject and sets LinkUri, Key and the reference number. It
 * also adds a TadLoiReport child entry when there are item lines. Only the CTC path fills the
 * fields behind the event name, report information and deletion flag. On the NCTS path, fallback
 * movements call the NCTS service for profile fallback data and a serial number.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Tad
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.NctsService;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using FensaFen.Persistence;

    /// <summary>
    /// The tad report printer.
    /// </summary>
    [Serializable]
    public class TadReportPrinter : XtraReportPrintingBase
    {
        /// <summary>
        /// The m_ service client factory.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// The m_ domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The m_report information.
        /// </summary>
        private ReportInformation m_ReportInformation;

        /// <summary>
        /// The m_should raise report received event.
        /// </summary>
        private bool m_ShouldRaiseReportReceivedEvent;

        /// <summary>
        /// The event name.
        /// </summary>
        private string m_EventName;

        /// <summary>
        /// The m_delete old records.
        /// </summary>
        private bool m_DeleteOldRecords;

        /// <summary>
        /// Logging service
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets a value indicating whether should raise report received event.
        /// </summary>
        public override bool ShouldRaiseReportReceivedEvent
        {
            // Starts as false; only ConfigureReportFromCtcDeclaration sets it true, while the NCTS
            // path sets it false.
            get
            {
                return this.m_ShouldRaiseReportReceivedEvent;
            }
        }

        /// <summary>
        /// Gets ReportInformationToPublish.
        /// </summary>
        public override ReportInformation ReportInformationToPublish
        {
            // Null until the CTC path runs; the NCTS path never assigns it.
            get
            {
                return this.m_ReportInformation;
            }
        }

        /// <summary>
        /// Gets EventName.
        /// </summary>
        public override string EventName
        {
            // Null unless the CTC path has set it to "ctcDeclarationReportGenerated".
            get
            {
                return this.m_EventName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether old records should be deleted.
        /// </summary>
        public override bool DeleteOldRecords
        {
            // True only after the CTC path; otherwise it keeps its default of false.
            get
            {
                return this.m_DeleteOldRecords;
            }
        }

        /// <summary>
        /// Gets or sets LinkUri.
        /// </summary>
        public override string LinkUri { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TadReportPrinter"/> class.
        /// </summary>
        /// <param name="serviceClientFactory">
        /// The service client factory.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        public TadReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Neither argument is checked here; both are used only on the NCTS fallback path in
            // MapFallbackDataToReportObject.
            this.m_ServiceClientFactory = serviceClientFactory;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Configures the report.
        /// </summary>
        protected override void GetReportDataSource()
        {
            // Any other source, including null, goes to the CTC path, which then requires a
            // CtcDeclarationReportData.
            var bos = ReferenceData.ReportDataSource as BusinessObjectSummary;
            if (bos == null)
            {
                this.ConfigureReportFromCtcDeclaration();
                return;
            }

            // bos is non-null at this point, so this check cannot fail.
            Check.ObjectNotNull(bos, "businessObjectSummary");

            // Each call creates its own persistence manager to load the declaration.
            PersistenceManager pm = new PersistenceManagerFactory().CreatePersistenceManager();
            var ncts = bos.GetBusinessObject(pm) as NctsDeclaration;
            Check.ValidBusinessObject<NctsDeclaration>(ncts);

            // Two or more declaration items give Consignment; one or zero give Simplified.
            TadReportType reportType = ncts.NctsDeclarationHeader.NctsDeclarationItems.Count > 1
                                           ? TadReportType.Consignment
                                           : TadReportType.Simplified;
            var reportObject = TadReportObject.GetTadHeaderInformation(ncts, reportType, ReferenceData.ReferenceNumber);
            // Fallback data is written into reportObject before it is wrapped in the list, so the
            // printed header includes it.
            if (ncts.NctsMovement.IsFallback)
            {
                this.MapFallbackDataToReportObject(ncts.NctsDeclarationHeader.AssociatedProfileDescription, reportObject);
            }

            var reportDataSource = new List<TadReportObject>
            {
                reportObject
            };

            // The summary is replaced by the list and is no longer reachable through
            // ReferenceData.
            ReferenceData.ReportDataSource = reportDataSource;
            
            this.LinkUri = "\\nctsdeclaration\\tad";
            this.m_ShouldRaiseReportReceivedEvent = false;
            // The reference number passed to GetTadHeaderInformation above was the incoming one;
            // from here on it becomes the movement reference.
            Key = ncts.NctsMovementID;
            ReferenceData.ReferenceNumber = ncts.MovementReference;

            // This uses the same threshold as reportType, so Simplified reports never get a child
            // item report.
            if (ncts.NctsDeclarationHeader.NctsDeclarationItems.Count <= 1)
            {
                return;
            }

            // Child rows are sorted by ItemNumber, so items 3, 1, 2 print as 1, 2, 3. The cast
            // below needs ReferenceData to be a concrete ReportReferenceData.
            IReportReferenceData childReferenceData = new ReportReferenceData
            {
               ReportName= "TadLoiReport", 
               ReportDataSource = reportObject.Items.OrderBy(x=>x.ItemNumber).ToList(),
               ReferenceNumber = ReferenceData.ReferenceNumber,
               ChildTemplatePath = "CYRETIX.Sequoia.Reporting.Reports.Tad.TadLoiReport.repx"
            };

            ((ReportReferenceData)ReferenceData).ChildReportReferenceData.Add(childReferenceData);
        }
        private void ConfigureReportFromCtcDeclaration()
        {
            // For a source of neither type, `as` yields null and the check below fails.
            var reportData = ReferenceData.ReportDataSource as CtcDeclarationReportData;
            Check.ObjectNotNull(reportData, "CtcDeclarationReportData");

            var reportObject = TadReportObject.GetTadHeaderInformation(reportData);
            // Fallback details come from the report data itself, with no service call, unlike the
            // NCTS path.
            if (reportData.IsFallbackProcedure)
            {
                reportObject.SetPhase5FallbackInformation(reportData);
            }

            ReferenceData.ReportDataSource = new List<TadReportObject> { reportObject };
            this.LinkUri = "\\nctsdeclaration\\tad";
            Key = ReferenceData.EntityId;
            ReferenceData.ReferenceNumber = reportData.LocalReferenceNumber;
            // The name uses reportObject.LocalReferenceNumber and adds "(draft)" when the movement
            // reference number is null or empty. For example, LRN "ABC" with no MRN gives
            // "TadReportABC(draft)".
            ReferenceData.ReportName = !string.IsNullOrEmpty(reportObject.MovementReferenceNumber)
                                           ? string.Format("TadReport{0}", reportObject.LocalReferenceNumber)
                                           : string.Format("TadReport{0}(draft)", reportObject.LocalReferenceNumber);

            this.m_ShouldRaiseReportReceivedEvent = true;
            this.m_EventName = "ctcDeclarationReportGenerated";
            this.m_DeleteOldRecords = true;
            // The Id and name are copied from the reference data, and the title repeats the name.
            this.m_ReportInformation = new ReportInformation
            {
                Id = ReferenceData.EntityId,
                ReportName = ReferenceData.ReportName,
                ReportTitle = ReferenceData.ReportName
            };
            // With null or empty items, no child report is added, but the header and event
            // settings above stay in place.
            if (reportData.Items == null || !reportData.Items.Any())
            {
                return;
            }
            // Items keep their order from reportData and, unlike the NCTS path, are not sorted.
            IList<TadReportItemObject> loiObjects = new List<TadReportItemObject>();
            foreach (var item in reportData.Items)
            {
                loiObjects.Add(TadReportItemObject.PopulateItemObject(item));
            }

            IReportReferenceData childReferenceData = new ReportReferenceData
            {
                ReportName= "TadLoiReport", 
                ReportDataSource = loiObjects,
                ReferenceNumber = reportData.LocalReferenceNumber,
                ChildTemplatePath = "CYRETIX.Sequoia.Reporting.Reports.Tad.TadLoiReport.repx"
            };

            ((ReportReferenceData)ReferenceData).ChildReportReferenceData.Add(childReferenceData);
        }
        private void MapFallbackDataToReportObject(string associatedProfileDescription, TadReportObject tadReportObject)
        {
            // The client is obtained outside the try block, so a failure here is not logged by the
            // handler below.
            var ncts = this.m_ServiceClientFactory.GetServiceClient<INctsServiceClient>();

            try
            {
                INctsProfileFallback nctsProfileFallback = ncts.GetNctsFallbackForProfile(associatedProfileDescription);

                IEntityIdentifier profileIdentifier = this.m_DomainEntitiesProvider.MakeEntityIdentifier<INctsProfileFallback>(((IUniqueIdentifier)nctsProfileFallback).Id);
                // The next serial number is padded to eight digits, so 42 becomes "00000042";
                // longer numbers are left as they are.
                string index = ncts.GetNextNctsFallbackSerialNumber(profileIdentifier).ToString().PadLeft(8, '0');

                tadReportObject.SetFallbackInformation(nctsProfileFallback, index);
            }
            catch (Exception ex)
            {
                // The error is logged with the profile description and then rethrown with its
                // stack intact, so GetReportDataSource fails too.
                Logger.Error(x => x.Message("An unexpected error occured retrieving NCTS fallback details for Principal with the profile: [{0}]", associatedProfileDescription).Exception(ex));
                throw;
            }
        }
    }
}
