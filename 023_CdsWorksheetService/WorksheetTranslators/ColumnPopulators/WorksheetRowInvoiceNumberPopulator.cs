/*
 * Fills a worksheet row's InvoiceNumber from the spreadsheet column whose header equals a caption
 * configured for the invoice number column URI. Setup builds the caption list, then stores the
 * index of the first header cell that matches it, ignoring case. Setup must run before
 * PopulateRowFromColumn. For each data row, that method passes the index, a 20-character limit, a
 * free-text pattern and the shared validationErrors list to the base helper, and assigns the
 * result.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
    using Common.Domain.Entities.CdsWorksheet;
    using Common.Domain.Enum;
    using Common.Domain.Factories;
    using CYRETIX.Common.SpreadsheetReader;
    using Client.Service.Contracts.Lookup;
    using DataProvider.Contracts.Model;
    using System.Collections.Generic;

    public class WorksheetRowInvoiceNumberPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Null until a header cell matches. If none does, each row read is given a null column
        /// index.
        /// </summary>
        private int? m_InvoiceNumberColumnIndex;
        private readonly InvoiceNumberColumnMetaData m_InvoiceNumberMetaData = new InvoiceNumberColumnMetaData();

        public WorksheetRowInvoiceNumberPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider) : base(lookupService, domainEntitiesProvider)
        { }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // The captions must be loaded before the header loop, which only tests against them.
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (ICell topRowCell in topRow.Cells)
            {
                // The comparison is case-insensitive under invariant culture. The loop stops at
                // the first match, so later duplicate headers are ignored.
                if (m_InvoiceNumberMetaData.KnownCaptions.Any(x => x.Equals(topRowCell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_InvoiceNumberColumnIndex = topRow.Cells.IndexOf(topRowCell);
                    break;
                }
            }
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData cdsWorksheetColumn in worksheetColumnData)
            {
                // URIs are compared ordinally and case-sensitively, so only an exact URI string
                // contributes captions.
                if (cdsWorksheetColumn.ColumnKeyUri != m_InvoiceNumberMetaData.Uri) continue;
                m_InvoiceNumberMetaData.KnownCaptions.Add(cdsWorksheetColumn.ColumnCaption);
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // Any text of up to 20 non-newline characters fits the pattern. A 21-character invoice
            // number such as "INV-2000000000000001X" does not.
            rowToPopulate.InvoiceNumber = GetCellValueByMaxLengthMatchingRegex(currentRow, m_InvoiceNumberColumnIndex, 20, "^.{0,20}$", validationErrors, "Invoice Number", true);
        }

        #region Nested Types

        private class InvoiceNumberColumnMetaData
        {
            public string Uri { get { return "uri://worksheetColumn/invoiceNumber"; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }

        #endregion
    }
}
