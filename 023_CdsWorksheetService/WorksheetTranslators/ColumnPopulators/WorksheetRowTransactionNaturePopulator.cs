/*
 * Maps the nature-of-transaction column of a worksheet's header row onto each worksheet row. Setup
 * must run before any row is populated. It gathers the captions configured for the transaction
 * nature URI and stores the index of the first header cell equal to one of them, ignoring case.
 * That index is kept in m_EntityColumnIndex and stays null when no header matches.
 * PopulateRowFromColumn hands the index to the base reader, together with a length limit, a
 * pattern, the error list and a label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    public class WorksheetRowTransactionNaturePopulator
        : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        class TransactionNatureColumnMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();

            public string Uri
            {
                get { return "uri://worksheetColumn/transactionNature"; }
            }
        }

        readonly TransactionNatureColumnMetaData m_TransactionNatureColumnMetaData = new TransactionNatureColumnMetaData();

        /// <summary>
        /// Holds the transaction nature column's index, set only by Setup.
        /// </summary>
        private int? m_EntityColumnIndex;

        public WorksheetRowTransactionNaturePopulator(
            ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            foreach (var cell in topRow.Cells)
            {
                if (m_TransactionNatureColumnMetaData.KnownCaptions.Any(
                    x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_EntityColumnIndex = topRow.Cells.IndexOf(cell);
                    // The leftmost matching header wins.
                    break;
                }
            }
        }

        void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var worksheetColumn in worksheetColumnData)
            {
                if (worksheetColumn.ColumnKeyUri == m_TransactionNatureColumnMetaData.Uri)
                {
                    m_TransactionNatureColumnMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // The pattern allows zero, one or two digits and nothing else. "", "7" and "42" match;
            // "123" and "4a" do not. The length limit of 2 equals the longest string the pattern
            // accepts.
            rowToPopulate.NatureOfTransaction = GetCellValueByMaxLengthMatchingRegex(currentRow, m_EntityColumnIndex, 2, @"^[0-9]{0,2}$", validationErrors, "Nature of Transaction", false);
        }
    }
}
