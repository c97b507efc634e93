/*
 * Prints an ESS report for one declaration. GetReportDataSource loads the declaration named by the
 * report's reference data and binds its header pages as the main data. It then attaches LOI child
 * reports built from the same data source's items. Name reads the loaded declaration, so it relies
 * on GetReportDataSource having run first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
using CYRETIX.Common;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Reporting.Reports.Ess
{
	[Serializable]
    public class EssReportPrinter : XtraReportPrintingBase
    {
        protected Declaration Declaration { get; private set; }

        public override string LinkUri { get; set; }

        public override string Name
        {
            get
            {
                // Appends the UCR part number in brackets when one is set, so a base name "ESS"
                // with part "2" becomes "ESS (2)".
                if (!string.IsNullOrEmpty(Declaration.SadHeader.DeclartionUcrPartNumber))
                {
                    return base.Name + string.Format(CultureInfo.InvariantCulture, " ({0})", Declaration.SadHeader.DeclartionUcrPartNumber);
                }

                return base.Name;
            }
        }

        protected override void GetReportDataSource()
        {
            // The incoming data source must be a business object summary. It is read here, before
            // ReportDataSource is replaced below with the header-page binding.
            var businessObjectSummary = ReferenceData.ReportDataSource as BusinessObjectSummary;
            Guard.Check.ObjectNotNull(businessObjectSummary, "businessObjectSummary");
            // Each call creates a fresh persistence manager, which is used to load the
            // declaration.
            var pm = new PersistenceManagerFactory().CreatePersistenceManager();

            Declaration = businessObjectSummary.GetBusinessObject(pm) as Declaration;

            Guard.Check.ValidBusinessObject<Declaration>(Declaration);

            var essDataSource = EssReportDataSource.CreateFromDeclaration(Declaration);

            ReferenceData.ReportDataSource = new System.Windows.Forms.BindingSource { DataSource = essDataSource.HeaderPages };

            LinkUri = "\\declaration\\ess";
            Key = Declaration.DeclarationID;

            // With no items, no LOI child report is attached and only the header pages print.
            if (!essDataSource.Items.Any())
            {
                return;
            }

            // When the setting is on, one LOI child report is added per header page, named
            // EssLoiReport_Copy_0 upward. For example, three header pages give three LOI copies,
            // each with its own list of the same items.
            if (Properties.Settings.Default.PrintNumberOfLoiCopiesToMatchEssReport)
            {
                for (var i = 0; i < essDataSource.HeaderPages.Count; i++)
                {
                    // add each loi seperately
                    IReportReferenceData loiData = new ReportReferenceData();
                    loiData.ReportName = string.Format(@"EssLoiReport_Copy_{0}", i);
                    loiData.ReportDataSource = new List<EssLoiReportDataSource>(essDataSource.Items);
                    loiData.ReferenceNumber = ReferenceData.ReferenceNumber;
                    loiData.ChildTemplatePath = "CYRETIX.Sequoia.Reporting.Reports.Ess.EssLoiReport.repx";
                    ((ReportReferenceData)ReferenceData).ChildReportReferenceData.Add(loiData);
                }
            }
            else
            {
                // Otherwise a single LOI child report carries every item.
                IReportReferenceData loiData = new ReportReferenceData();
                loiData.ReportName = "EssLoiReport";
                loiData.ReportDataSource = new List<EssLoiReportDataSource>(essDataSource.Items);
                loiData.ReferenceNumber = ReferenceData.ReferenceNumber;
                loiData.ChildTemplatePath = "CYRETIX.Sequoia.Reporting.Reports.Ess.EssLoiReport.repx";
                ((ReportReferenceData)ReferenceData).ChildReportReferenceData.Add(loiData);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Drops the declaration reference before the base disposal runs.
            Declaration = null;
            base.Dispose(disposing);
        }
    }
}
