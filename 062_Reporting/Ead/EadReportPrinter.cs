/*
 * Prints the EAD for one declaration by turning the report's reference data into bound data
 * sources. The declaration is loaded through a new persistence manager and converted into a single
 * header record. When more than one non-"DEL" item exists, a child list-of-items report is
 * attached to carry every item after the first. The report name gains the UCR part number when one
 * is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Reporting.Reports.Ead
{
    [Serializable]
    public class EadReportPrinter : XtraReportPrintingBase
    {
        protected Declaration Declaration { get; private set; }

        public override string LinkUri{get; set;}

        public override string Name
        {
            get
            {
                // Reads Declaration, so it is only valid after GetReportDataSource has loaded it.
                if (!string.IsNullOrEmpty(Declaration.SadHeader.DeclartionUcrPartNumber))
                {
                    return base.Name + String.Format(" ({0})",Declaration.SadHeader.DeclartionUcrPartNumber);
                }
                return base.Name;
            }
        }
        protected override void GetReportDataSource()
        {
            // The incoming data source must be a BusinessObjectSummary; the guard stops here if
            // the cast gives null.
            BusinessObjectSummary businessObjectSummary = ReferenceData.ReportDataSource as BusinessObjectSummary;
            Guard.Check.ObjectNotNull(businessObjectSummary, "businessObjectSummary");
            PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            Declaration = businessObjectSummary.GetBusinessObject(persistenceManager) as Declaration;
            Guard.Check.ValidBusinessObject<Declaration>(Declaration);

            // Chooses ALLITEMS only when there are two or more non-"DEL" items; one or none gives
            // FIRSTITEM.
            EadReportObject eadReportInfo = EadReportObject.GetEadHeaderInformation(Declaration, Declaration.SadHeader.DeclarationItems.Where(x => x.TaricCommodityCode != "DEL").Count() > 1 ? EadReportType.ALLITEMS : EadReportType.FIRSTITEM);
            var dataSource = new List<EadReportObject>
                                                                                    {
                                                                                        eadReportInfo
                                                                                    };
            // Replaces the summary with a one-element list, since the report binds to a collection
            // of header records.
            ReferenceData.ReportDataSource = dataSource;
            LinkUri = "\\declaration" + "\\ead";
            Key = Declaration.DeclarationID;


            // With one item or none, the main report is complete and no child report is added.
            if (Declaration.SadHeader.DeclarationItems.Where(x => x.TaricCommodityCode != "DEL").Count() <= 1)
            {
                return;
            }

            IReportReferenceData loiReference = new ReportReferenceData();
            loiReference.ReportName = "EadLoiReport";
            var loiItems = eadReportInfo.Items.ToList();
            // The first item already appears on the main EAD, so the child report lists only the
            // remaining items.
            loiItems.Remove(loiItems.First());
            loiReference.ReportDataSource = loiItems;
            loiReference.ReferenceNumber = ReferenceData.ReferenceNumber;
            loiReference.ChildTemplatePath = "CYRETIX.Sequoia.Reporting.Reports.Ead.EadLoiReport.repx";
            ((ReportReferenceData)ReferenceData).ChildReportReferenceData.Add(loiReference);
        }
    }
}
