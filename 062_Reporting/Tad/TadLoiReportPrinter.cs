/*
 * Replaces the report's data source, a business object summary, with the TAD LOI header object
 * built from the NCTS declaration it refers to, then sets the link path and uses the declaration
 * ID as the key.
 */
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Reporting.Common;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Reporting.Reports.Tad
{
    [System.Serializable]
    public class TadLoiReportPrinter : XtraReportPrintingBase
    {
        public override string LinkUri { get; set; }


        protected override void GetReportDataSource()
        {
            // The "as" cast yields null for any source that is not a summary, which the check
            // below catches.
            BusinessObjectSummary businessObjectSummary = ReferenceData.ReportDataSource as BusinessObjectSummary;
            Check.ObjectNotNull(businessObjectSummary, "businessObjectSummary");

            IPersistenceManagerFactory persistenceManagerFactory = new PersistenceManagerFactory();
            PersistenceManager persistenceManager = persistenceManagerFactory.CreatePersistenceManager();

            // The summary loads its declaration through a newly created persistence manager; any
            // other business object type becomes null here.
            var nctsDeclaration = businessObjectSummary.GetBusinessObject(persistenceManager) as NctsDeclaration;
            Check.ValidBusinessObject<NctsDeclaration>(nctsDeclaration);

            var tadLoi = TadReportObject.GetTadHeaderInformation(nctsDeclaration, TadReportType.TadLoiReport, "A");
            // Overwrites the summary, so the report binds to the header object from here on.
            ReferenceData.ReportDataSource = tadLoi;

            LinkUri = "\\nctsdeclaration\\tad";
            // Key and LinkUri are set only after the declaration has passed the checks above.
            Key = nctsDeclaration.NctsDeclarationID;
        }
    }
}
