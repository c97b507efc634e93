/*
 * Turns a JobReportData record into the string values and per-section lists a job report binds to.
 * MapDataSourceProperties is the only entry point: it resets all ten sub-report lists, copies and
 * formats the header fields, converts the job type to text, then chooses which private Setup
 * methods run based on that job type. Each Setup method wraps its slice of the input in a
 * sub-report data source and appends it to one of the lists. The Visible flags, the lists and
 * IsRoadJob read that state afterwards, so they give meaningful answers only once
 * MapDataSourceProperties has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Reports;

namespace CYRETIX.Sequoia.Reporting.Reports.JobEditorReport
{
    public class JobReportDataSource
    {
        /// <summary>
        /// Null until MapDataSourceProperties runs; afterwards each list exists, possibly empty,
        /// and holds the rows for one report section.
        /// </summary>
        private List<ShipmentSubReportDataSource> m_ShipmentSubReports;
        private List<AgentInventorySubReportDataSource> m_AgentInventorySubReports;
        private List<DeclarationSubReportDataSource> m_DeclarationSubReports;
        private List<RemovalSubReportDataSource> m_RemovalSubReports;
        private List<DepSubReportDataSource> m_DepSubReports;
        private List<CustomsWarehousingSubReportDataSource> m_CustomsWarehousingSubReports;
        private List<JobCostingSubReportDataSource> m_JobCostingSubReports;
        private List<ExternalReferenceSubReportDataSource> m_ExternalJobReferenceSubReports;
        private List<CdsDeclarationSubReportDataSource> m_CdsDeclarationSubReports;
        private List<EnsDeclarationSubReportDataSource> m_EnsDeclarationSubReports;

        /// <summary>
        /// Each flag is false both before mapping, when the list is still null, and when mapping
        /// produced no rows, so a section shows only when it has at least one entry.
        /// </summary>
        public bool ShipmentSubReportVisible { get { return m_ShipmentSubReports != null && m_ShipmentSubReports.Any(); } }
        public bool InventorySubReportVisible { get { return m_AgentInventorySubReports != null && m_AgentInventorySubReports.Any(); } }
        public bool DeclarationSubReportVisible { get { return m_DeclarationSubReports != null && m_DeclarationSubReports.Any(); } }
        public bool CdsDeclarationSubReportVisible { get { return m_CdsDeclarationSubReports != null && m_CdsDeclarationSubReports.Any(); } }
        public bool RemovalSubReportVisible { get { return m_RemovalSubReports != null && m_RemovalSubReports.Any(); } }
        public bool DepSubReportVisible { get { return m_DepSubReports != null && m_DepSubReports.Any(); } }
        public bool CustomsWarehousingSubReportVisible { get { return m_CustomsWarehousingSubReports != null && m_CustomsWarehousingSubReports.Any(); } }
        public bool JobCostingSubReportVisible { get { return m_JobCostingSubReports != null && m_JobCostingSubReports.Any(); } }
        public bool ExternalReferenceSubReportVisible { get { return m_ExternalJobReferenceSubReports != null && m_ExternalJobReferenceSubReports.Any(); } }
        public bool EnsDeclarationSubReportVisible { get { return m_EnsDeclarationSubReports != null && m_EnsDeclarationSubReports.Any(); } }

        /// <summary>
        /// These return the live lists, not copies, so a caller that adds or removes items also
        /// changes what the matching Visible flag reports; all are null before
        /// MapDataSourceProperties.
        /// </summary>
        public List<ShipmentSubReportDataSource> ShipmentSubReports { get { return m_ShipmentSubReports; } }
        public List<AgentInventorySubReportDataSource> InventorySubReports { get { return m_AgentInventorySubReports; } }
        public List<DeclarationSubReportDataSource> DeclarationSubReports { get { return m_DeclarationSubReports; } }
        public List<CdsDeclarationSubReportDataSource> CdsDeclarationSubReports { get { return m_CdsDeclarationSubReports; } }
        public List<EnsDeclarationSubReportDataSource> EnsDeclarationSubReports { get { return m_EnsDeclarationSubReports; } }
        public List<RemovalSubReportDataSource> RemovalSubReports { get { return m_RemovalSubReports; } }
        public List<DepSubReportDataSource> DepSubReports { get { return m_DepSubReports; } }
        public List<CustomsWarehousingSubReportDataSource> CustomsWarehousingSubReports { get { return m_CustomsWarehousingSubReports; } }
        public List<JobCostingSubReportDataSource> JobCostingSubReports { get { return m_JobCostingSubReports; } }
        public List<ExternalReferenceSubReportDataSource> ExternalJobReferenceSubReports { get { return m_ExternalJobReferenceSubReports; } }
        /// <summary>
        /// MapDataSourceProperties sets this from GetJobTypeText, but it is publicly writable and
        /// IsRoadJob reads it, so overwriting it changes both transport captions.
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// Header values are stored already formatted as strings, so the report layout needs no
        /// formatting of its own.
        /// </summary>
        public string CreatedOn { get; private set; }
        public string CreatedBy { get; private set; }
        public string Destination { get; private set; }
        public string Origin { get; private set; }
        public JobReportAccountData Consignee { get; private set; }
        public JobReportAccountData Consignor { get; private set; }
        public JobReportAccountData Customer { get; private set; }
        public string JobReference { get; set; }
        public string Packages { get; set; }
        public string GrossWeight { get; set; }
        public string CtStatus { get; set; }
        public string ChargeableWeight { get; set; }
        public string UniqueConsignmentReference { get; set; }
        public string GoodsDescription { get; set; }

        /// <summary>
        /// True for "Road Export" and "Road Import"; false for the other types and for the empty
        /// text given to unknown job types. Throws if Type is still null, which happens when this
        /// is read before mapping and Type was never set directly.
        /// </summary>
        public bool IsRoadJob { get { return Type.Contains("Road"); } }

        /// <summary>
        /// Road jobs label the transport fields by vehicle and trailer, all other jobs by
        /// flight/voyage and vessel, matching ShipmentSubReportDataSource, which shows the trailer
        /// number in the Vessel field when no vessel is given.
        /// </summary>
        public string TransportTypeCaption { get { return IsRoadJob ? "Vehicle Reg." : "Flt/Voyage"; } }
        public string AdditionalTransportTypeCaption { get { return IsRoadJob ? "Trailer No." : "Vessel"; } }

        /// <summary>
        /// Rebuilds all state from data, so a second call discards earlier rows instead of
        /// appending to them. data must not be null, since its members are read directly.
        /// </summary>
        public void MapDataSourceProperties(JobReportData data)
        {
            // The lists must exist before any Setup call because every Setup method appends to
            // them; they stay non-null, possibly empty, even when a section does not apply to this
            // job type.
            m_ShipmentSubReports = new List<ShipmentSubReportDataSource>();
            m_AgentInventorySubReports = new List<AgentInventorySubReportDataSource>();
            m_DeclarationSubReports = new List<DeclarationSubReportDataSource>();
            m_CdsDeclarationSubReports = new List<CdsDeclarationSubReportDataSource>();
            m_RemovalSubReports = new List<RemovalSubReportDataSource>();
            m_DepSubReports = new List<DepSubReportDataSource>();
            m_CustomsWarehousingSubReports = new List<CustomsWarehousingSubReportDataSource>();
            m_JobCostingSubReports = new List<JobCostingSubReportDataSource>();
            m_ExternalJobReferenceSubReports = new List<ExternalReferenceSubReportDataSource>();
            m_EnsDeclarationSubReports = new List<EnsDeclarationSubReportDataSource>();

            CreatedBy = data.CreatedBy;
            // Day/month/year with 24-hour time; under .NET custom formatting the "/" is replaced
            // by the current culture's date separator.
            CreatedOn = data.CreatedOn.ToString("dd/MM/yyyy HH:mm");
            Origin = data.Origin;
            Destination = data.Destination;
            Customer = data.Customer;
            Consignor = data.Consignor;
            Consignee = data.Consignee;
            JobReference = data.JobReference;
            // Null numeric values become empty strings, so the report never receives a null for
            // these three fields.
            Packages = data.Packages?.ToString() ?? string.Empty;
            GrossWeight = data.GrossWeight?.ToString() ?? string.Empty;
            CtStatus = data.CtStatus;
            ChargeableWeight = data.ChargeableWeight?.ToString() ?? string.Empty;
            UniqueConsignmentReference = data.UniqueConsignmentReference;
            GoodsDescription = data.GoodsDescription;
            // Type is assigned before the branching below and before any read of IsRoadJob, which
            // depends on it.
            Type = GetJobTypeText(data.JobType);

            // Air, Ocean, IOT, Road and Roi get a shipment section, and of these only Air, Ocean
            // and Road also get DEP rows. Every other job type, IAT included, takes the else
            // branch and gets inventory, removal and customs warehousing instead.
            if (data.JobType == ReportJobType.Air ||
                data.JobType == ReportJobType.Ocean ||
                data.JobType == ReportJobType.IOT ||
                data.JobType == ReportJobType.Road ||
                data.JobType == ReportJobType.Roi)
            {
                SetupShipmentSubReports(data);

                if (data.JobType != ReportJobType.IOT && data.JobType != ReportJobType.Roi)
                {
                    SetupDepSubReports(data);
                }
            }
            else
            {
                SetupAgentInventorySubReports(data);
                SetupRemovalSubReports(data);
                SetupCustomsWarehousingSubReport(data);
            }

            // Roi is the only type that gets both a shipment section and an agent inventory
            // section; it still skips removal and customs warehousing.
            if (data.JobType == ReportJobType.Roi)
            {
                SetupAgentInventorySubReports(data);
            }
            
            // These sections are built for every job type; each Setup returns early when its input
            // is absent, which leaves its list empty and its Visible flag false.
            SetupDeclarationSubReports(data);
            SetupCdsDeclarationSubReports(data);
            SetupJobCostingSubReport(data);
            SetupExternalReferencesSubReport(data);
            SetupEnsDeclarationSubReports(data);
        }

        /// <summary>
        /// Adds one CDS row per input item, in input order; null or empty input adds nothing.
        /// </summary>
        private void SetupCdsDeclarationSubReports(JobReportData data)
        {
            if (data.CdsDeclarationsDataSource == null || !data.CdsDeclarationsDataSource.Any())
                return;

            foreach (JobReportCdsDeclarationReportData cdsDeclarationsDataSource in data.CdsDeclarationsDataSource)
            {
                var cdsDeclarationDataSource = new CdsDeclarationSubReportDataSource();
                cdsDeclarationDataSource.MapDataSourceProperties(cdsDeclarationsDataSource);
                m_CdsDeclarationSubReports.Add(cdsDeclarationDataSource);
            }
        }

        /// <summary>
        /// Adds one ENS row per input item, in input order; null or empty input adds nothing.
        /// </summary>
        private void SetupEnsDeclarationSubReports(JobReportData data)
        {
            if (data.EnsDeclarationsDataSource == null || !data.EnsDeclarationsDataSource.Any())
                return;

            foreach (JobReportEnsDeclarationReportData ensDeclarationsDataSource in data.EnsDeclarationsDataSource)
            {
                var cdsDeclarationDataSource = new EnsDeclarationSubReportDataSource();
                cdsDeclarationDataSource.MapDataSourceProperties(ensDeclarationsDataSource);
                m_EnsDeclarationSubReports.Add(cdsDeclarationDataSource);
            }
        }

        /// <summary>
        /// Unlike the declaration sections, the whole reference collection becomes a single row, so
        /// this list holds at most one entry, and that entry carries every reference.
        /// </summary>
        private void SetupExternalReferencesSubReport(JobReportData data)
        {
            if (data.ExternalReferences == null || !data.ExternalReferences.Any())
                return;

            var externalReferencesDataSource = new ExternalReferenceSubReportDataSource();
            externalReferencesDataSource.MapDataSourceProperties(data.ExternalReferences);
            m_ExternalJobReferenceSubReports.Add(externalReferencesDataSource);
        }

        /// <summary>
        /// Any value outside these six cases returns an empty string, which leaves IsRoadJob false
        /// and gives the non-road captions.
        /// </summary>
        private string GetJobTypeText(ReportJobType jobType)
        {
            switch (jobType)
            {
                case ReportJobType.Ocean:
                    return "Ocean Export";
                case ReportJobType.Air:
                    return "Air Export";
                case ReportJobType.Road:
                    return "Road Export";
                case ReportJobType.IAT:
                    return "Air Import";
                case ReportJobType.IOT:
                    return "Ocean Import";
                case ReportJobType.Roi:
                    return "Road Import";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The shipment input is a single object, so this list gets at most one row.
        /// </summary>
        private void SetupShipmentSubReports(JobReportData data)
        {
            if (data.ShipmentDataSource == null)
                return;

            var shipmentDataSource = new ShipmentSubReportDataSource();
            shipmentDataSource.MapDataSourceProperties(data.ShipmentDataSource);
            m_ShipmentSubReports.Add(shipmentDataSource);
        }

        /// <summary>
        /// Adds one declaration row per input item, in input order.
        /// </summary>
        private void SetupDeclarationSubReports(JobReportData data)
        {
            if (data.DeclarationsDataSource == null || !data.DeclarationsDataSource.Any())
                return;

            foreach (JobReportDeclarationReportData declarationDataSource in data.DeclarationsDataSource)
            {
                var declarationsDataSource = new DeclarationSubReportDataSource();
                declarationsDataSource.MapDataSourceProperties(declarationDataSource);
                m_DeclarationSubReports.Add(declarationsDataSource);
            }
        }

        /// <summary>
        /// Reached only for Air, Ocean and Road jobs; adds one DEP row per input item.
        /// </summary>
        private void SetupDepSubReports(JobReportData data)
        {
            if (data.DepDataSources == null || !data.DepDataSources.Any())
                return;

            foreach (JobReportDepData depDataSource in data.DepDataSources)
            {
                var depDataSources = new DepSubReportDataSource();
                depDataSources.MapDataSourceProperties(depDataSource);
                m_DepSubReports.Add(depDataSources);
            }
        }

        /// <summary>
        /// Called from the else branch and again for Roi. The two calls never run for the same job,
        /// because Roi never takes the else branch, so this list holds at most one row.
        /// </summary>
        private void SetupAgentInventorySubReports(JobReportData data)
        {
            if (data.AgentInventoryDataSource == null)
                return;

            var inventoryDataSource = new AgentInventorySubReportDataSource();
            inventoryDataSource.MapDataSourceProperties(data.AgentInventoryDataSource);
            m_AgentInventorySubReports.Add(inventoryDataSource);
        }

        /// <summary>
        /// A single removal record becomes at most one row.
        /// </summary>
        private void SetupRemovalSubReports(JobReportData data)
        {
            if (data.RemovalDataSource == null)
                return;
            
            var declarationsDataSource = new RemovalSubReportDataSource();
            declarationsDataSource.MapDataSourceProperties(data.RemovalDataSource);
            m_RemovalSubReports.Add(declarationsDataSource);
        }

        /// <summary>
        /// A single customs warehouse record becomes at most one row.
        /// </summary>
        private void SetupCustomsWarehousingSubReport(JobReportData data)
        {
            if (data.CustomsWarehouseDataSource == null)
                return;

            var customsWarehousingDataSource = new CustomsWarehousingSubReportDataSource();
            customsWarehousingDataSource.MapDataSourceProperties(data.CustomsWarehouseDataSource);
            m_CustomsWarehousingSubReports.Add(customsWarehousingDataSource);
        }

        /// <summary>
        /// Runs for every job type; a single costing record becomes at most one row.
        /// </summary>
        private void SetupJobCostingSubReport(JobReportData data)
        {
            if (data.JobCostingDataSource == null)
                return;

            var jobCostingDataSource = new JobCostingSubReportDataSource();
            jobCostingDataSource.MapDataSourceProperties(data.JobCostingDataSource);
            m_JobCostingSubReports.Add(jobCostingDataSource);
        }
    }
}
