/*
 * Loads the declaration behind a report request, turns it into an ESS LOI data source wrapped in a
 * BindingSource, and names the report after the declaration's UCR part number. GetReportDataSource
 * must run before Name is read, because Name reads the Declaration property that it sets.
 */
using System;
using CYRETIX.Common;
using System.Globalization;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;

namespace CYRETIX.Sequoia.Reporting.Reports.Ess
{
    [Serializable()]
    public class EssLoiReportPrinter : XtraReportPrintingBase
    {
        protected Declaration Declaration { get; set; }
        public override string LinkUri { get; set; }
        #region Overrides of XtraReportPrintingBase

        public override string Name
        {
            get
            {
                // Adds the part number in brackets when it is not null or empty, so a base name
                // "X" with part "2" becomes "X (2)"; otherwise the base name is returned
                // unchanged.
                if (!string.IsNullOrEmpty(((SadHeaderDataRow)((DeclarationDataRow)Declaration).SadHeader).DeclartionUcrPartNumber))
                    return base.Name + string.Format(CultureInfo.InvariantCulture, " ({0})", ((SadHeaderDataRow)((DeclarationDataRow)Declaration).SadHeader).DeclartionUcrPartNumber);

                return base.Name;
            }
        }

        protected override void GetReportDataSource()
        {
            // ReportDataSource arrives holding a BusinessObjectSummary and is replaced with a
            // BindingSource further down, so it has to be read here first.
            BusinessObjectSummary businessObjectSummary = ReferenceData.ReportDataSource as BusinessObjectSummary;
            Guard.Check.ObjectNotNull(businessObjectSummary, "businessObjectSummary");

            var persistenceManager = (new PersistenceManagerFactory()).CreatePersistenceManager();

            Declaration = businessObjectSummary.GetBusinessObject(persistenceManager) as Declaration;
            Guard.Check.ValidBusinessObject<Declaration>(Declaration);

            var essLoi = EssLoiReportDataSource.CreateFromDeclaration(Declaration);
            
            ReferenceData.ReportDataSource = new BindingSource();
            ((BindingSource)ReferenceData.ReportDataSource).DataSource = essLoi;

            LinkUri = EssConstants.LinkUri;
            Key = ((DeclarationDataRow)Declaration).DeclarationID;
        }

        protected override void  Dispose(bool disposing)
        {
 	        // Drops the declaration reference before the base class disposes.
 	        Declaration = null;
            base.Dispose(disposing);
        }

        #endregion
    }
}
