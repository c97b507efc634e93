using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Reporting.Reports.ReleaseNoteReport
{
    /// <summary>
    /// Release note for ESAD/SSK
    /// </summary>
    public class ErtsReleaseNotePrinter : XtraReportPrintingBase
    {
        /// <summary>
        /// Gets / sets the uri for the preview form.
        /// </summary>
        public override string LinkUri { get; set; }

        /// <summary>
        /// Gets the erts inventory.
        /// </summary>
        public ErtsInventory ErtsInventory { get; private set; }

        /// <summary>
        /// Gets the data source.
        /// </summary>
        protected override void GetReportDataSource()
        {
            var dataSource = ReferenceData.ReportDataSource as BusinessObjectSummary;
            Guard.Check.ObjectNotNull(dataSource, "businessObjectSummary");

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var releaseNote = dataSource.GetBusinessObject(persistenceManager) as ErtsReleaseNote;
            Guard.Check.ValidBusinessObject<ErtsReleaseNote>(releaseNote);

            ErtsInventory = releaseNote.ErtsInventory;

            ReleaseNoteTags reportDataSource;

            //Construct the releasenote tags
            using (var release = new ReleaseNote())
            {
                release.ReferenceData = ReferenceData;
                release.BuildReport();
                reportDataSource = release.Tags;
            }

            var dataSourceList = new List<ReleaseNoteTags> {reportDataSource};
            ReferenceData.ReportDataSource = dataSourceList;
        }

        /// <summary>
        /// Dispose of print dialog settings
        /// </summary>
        /// <param name="disposing">Indicates whether execution is disposing true or false</param>
        protected override void Dispose(bool disposing)
        {
            ErtsInventory = null;
            base.Dispose(disposing);
        }
    }
 }
