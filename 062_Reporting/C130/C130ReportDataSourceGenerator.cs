/*
 * Builds the C130 report's data source. It loads the Declaration behind the summary in
 * ReferenceData, turns it into a one-element list of C130ReportObject, and sets the link path and
 * Key from it. The declaration is kept in a field so Name can append its UCR part number, so
 * GetReportDataSource must run before Name is read.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
namespace CYRETIX.Sequoia.Reporting.Reports.C130
{
    public class C130ReportDataSourceGenerator : XtraReportPrintingBase
    {
        private Declaration m_Declaration;

        public override string LinkUri
        {
            get;
            set;
        }

        /// <summary>
        /// For example, a base name N with part number 2 gives N (2). Without a part number, the
        /// base name is returned as is.
        /// </summary>
        public override string Name
        {
            get
            {
                if (!string.IsNullOrEmpty(m_Declaration.SadHeader.DeclartionUcrPartNumber))
                {
                    return base.Name + string.Format(CultureInfo.InvariantCulture, " ({0})",
                        m_Declaration.SadHeader.DeclartionUcrPartNumber);
                }

                return base.Name;
            }
        }

        protected override void GetReportDataSource()
        {
            var summary = ReferenceData.ReportDataSource as BusinessObjectSummary;
            Check.ObjectNotNull(summary, "businessObjectSummary");

            var pmFactory =
                new PersistenceManagerFactory();
            var pm = pmFactory.CreatePersistenceManager();

            m_Declaration = summary.GetBusinessObject(pm) as Declaration;
            Check.ValidBusinessObject<Declaration>(m_Declaration);

            var reportData = C130ReportObject.PopulateReportObject(m_Declaration);
            // The report binds to a list, so the single object is wrapped. The element may be null
            // if PopulateReportObject rejected the declaration.
            var reportDataSource = new[]
            {
                reportData
            }.ToList();
            ReferenceData.ReportDataSource = reportDataSource;
            LinkUri = @"\declaration\c130";
            Key = m_Declaration.DeclarationID;
        }

        protected override void Dispose(bool disposing)
        {
            // Drops the declaration reference before base disposal, so Name can no longer be read
            // afterwards.
            m_Declaration = null;
            base.Dispose(disposing);
        }
    }
}
