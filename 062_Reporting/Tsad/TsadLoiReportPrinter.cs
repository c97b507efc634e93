using System;
using System.Collections.Generic;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Reporting.Reports.Tsad
{
    /// <summary>
    ///     Report object representing a Letter of Instruction for consignments being moved to TSAD
    /// </summary>
    [Serializable]
    public class TsadLoiReportObject
    {

        /// <summary>
        ///     Gets or sets the movement reference.
        /// </summary>
        public string MovementReference { get; set; }

        /// <summary>
        ///     When true, this report is a 'fallback report', i.e. was used as an alternative to printing multiple PDF files
        /// </summary>
        public bool IsFallback { get; set; }

        /// <summary>
        ///     Indicates whether the report should print an MRN barcode
        /// </summary>
        public bool ShouldPrintMrnBarcode
        {
            get { return !string.IsNullOrEmpty(MovementReference); }
        }

        /// <summary>
        ///     Gets or sets the items on the LOI
        /// </summary>
        public IList<TsadReportItemObject> Items { get; set; }

    }

    /// <summary>
    ///     Printing object for a Letter of Instruction for consignments being moved to TSAD
    /// </summary>
    [Serializable]
    public class TsadLoiReportPrinter : XtraReportPrintingBase
    {

        /// <summary>
        ///     Gets or sets the link URI that receives the document after export.
        /// </summary>
        /// 
        /// <returns>
        ///     The URI of the document server or resource folder to which the document will be moved after export.
        ///     The default value is an empty string.
        /// </returns>
        public override string LinkUri { get; set; }

        #region OVERRIDES
        /// <summary>
        /// Gets the report data source.
        /// </summary>
        protected override void GetReportDataSource()
        {
            var businessObjectSummary = ReferenceData.ReportDataSource as BusinessObjectSummary;
            Check.ObjectNotNull(businessObjectSummary, "businessObjectSummary");

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var declaration = businessObjectSummary.GetBusinessObject(persistenceManager) as NctsDeclaration;
            Check.ValidBusinessObject<NctsDeclaration>(declaration);

            var reportData = TsadReportObject.GetTsadHeaderInformation(declaration, "A");

            // Set the report data source
            ReferenceData.ReportDataSource = reportData;

            // Set the name of the report
            LinkUri = @"\nctsdeclaration\tsad";
            
            // Set the key of the declaration, this is used for exporting to the serverside
            Key = declaration.NctsDeclarationID;
        }
        #endregion

    }
}
