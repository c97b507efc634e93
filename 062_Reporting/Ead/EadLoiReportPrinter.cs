/*
 * Builds the data source for an EAD LOI report from a customs declaration. GetReportDataSource
 * takes the business object summary from the reference data, loads its Declaration through a new
 * persistence manager, and swaps the summary for the report items. It also sets the link path, key
 * and part number. Name reads that part number, so the suffix appears only after the data source
 * has been fetched.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Ead
{
    using System;
    using System.Globalization;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.BusinessObjectModel;

    [Serializable]
    public class EadLoiReportPrinter : XtraReportPrintingBase
    {
        /// <summary>
        /// Empty until GetReportDataSource runs.
        /// </summary>
        private string m_PartNumber;

        public override string LinkUri { get; set; }

        public override string Name
        {
            get
            {
                if (!string.IsNullOrEmpty(m_PartNumber))
                {
                    // For example, part number "2" turns the base name into base name plus " (2)".
                    return base.Name + string.Format(CultureInfo.InvariantCulture, " ({0})", m_PartNumber);
                }

                return base.Name;
            }
        }

        protected override void GetReportDataSource()
        {
            var businessObjectSummary = ReferenceData.ReportDataSource as CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary;
            Check.ObjectNotNull(businessObjectSummary, "businessObjectSummary");

            var pm = new CYRETIX.Sequoia.BusinessObjectModel.Factory.PersistenceManagerFactory().CreatePersistenceManager();

            var declaration = businessObjectSummary.GetBusinessObject(pm) as CYRETIX.Sequoia.BusinessObjectModel.Declaration;
            Check.ValidBusinessObject<CYRETIX.Sequoia.BusinessObjectModel.Declaration>(declaration);

            EadReportObject requestObject = EadReportObject.GetEadHeaderInformation(declaration, EadReportType.EadLoiReport);

            ReferenceData.ReportDataSource = requestObject.Items;
            LinkUri = "\\declaration\\ead";
            Key = declaration.DeclarationID;
            m_PartNumber = declaration.SadHeader.DeclartionUcrPartNumber;
        }
    }
}
