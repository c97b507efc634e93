/*
 * Turns the code and text column pairs of a worksheet into additional-information entries on each
 * row. Setup gathers the captions registered for the code and text column keys. It then walks the
 * header row from left to right and groups matching cells into pairs, storing their positions.
 * PopulateRowFromColumn reads every stored pair from a data row and appends one entry for each
 * pair that holds a value. Setup must run before PopulateRowFromColumn; until it does there are no
 * groups and nothing is appended.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Common.SpreadsheetReader;
    using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    public class WorksheetRowAiStatementPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Order is 1 for code and 2 for text, and it decides whether a text column joins the
        /// current group.
        /// </summary>
        private readonly AiStatementCodeColumnMetaData m_AiStatementCodeMetaData = new AiStatementCodeColumnMetaData();
        private readonly AiStatementTextColumnMetaData m_AiStatementTextMetaData = new AiStatementTextColumnMetaData();

        /// <summary>
        /// Holds one group per pair, in the order the pairs start in the header, and rows receive
        /// their entries in this order. Nothing clears the list, so a second Setup call adds to the
        /// groups from the first.
        /// </summary>
        private readonly IList<AiStatementColumnGroup> m_AiStatementColumnGroups =
            new List<AiStatementColumnGroup>();

        #region Constructor

        public WorksheetRowAiStatementPopulator(
            ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        #endregion

        #region IPopulateWorksheetRowFromColumn members

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // Captions must be collected before the header walk, because every match below
            // compares against them.
            PopulateKnownColumnCaptions(worksheetColumnData);

            // The context carries the group being built and the Order of the last matched column.
            // The starting value of 100 is never compared: a text cell with no current group takes
            // the null branch first, and any group set later comes with order 1 or 2.
            var iterationContext = new IterationContext { AiStatementColumnGroup = null, LastIdentifiedColumnOrder = 100 };
            // Headers [code, text, text, other, text, code] give: cell 0 opens group A; cell 1
            // joins A because 1 < 2; cell 2 opens B because 2 < 2 fails; cell 3 clears the current
            // group; cell 4 opens C; cell 5 opens D.
            foreach (var cell in topRow.Cells)
            {
                if (HandledCellValueIsAiStatementCode(topRow, cell, iterationContext))
                {
                    continue;
                }

                if (HandledCellValueIsAiStatementText(topRow, cell, iterationContext))
                {
                    continue;
                }

                // A cell that matches neither caption list ends the current pair, so a text column
                // after an unrelated column starts a group of its own.
                iterationContext.AiStatementColumnGroup = null;
            }
        }

        private bool HandledCellValueIsAiStatementCode(
            IRow topRow,
            ICell cell,
            IterationContext iterationContext)
        {
            // A code caption always starts a new group, even when the current group already has a
            // code.
            if (m_AiStatementCodeMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                iterationContext.AiStatementColumnGroup = CreateNewAiStatementColumnInfo();
                // This position in the header row is the same index used later to read the column
                // from each data row.
                iterationContext.AiStatementColumnGroup.CodeIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_AiStatementCodeMetaData.Order;
                return true;
            }
            return false;
        }

        private AiStatementColumnGroup CreateNewAiStatementColumnInfo()
        {
            var aiStatementColumnInfo = new AiStatementColumnGroup();
            m_AiStatementColumnGroups.Add(aiStatementColumnInfo);
            return aiStatementColumnInfo;
        }

        private bool HandledCellValueIsAiStatementText(
            IRow topRow,
            ICell cell,
            IterationContext iterationContext)
        {
            if (m_AiStatementTextMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.AiStatementColumnGroup == null)
                {
                    //We received an ai statement ai text without a preceding ai code
                    iterationContext.AiStatementColumnGroup = CreateNewAiStatementColumnInfo();
                    iterationContext.AiStatementColumnGroup.TextIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_AiStatementTextMetaData.Order;
                    return true;
                }

                // A text joins the group only when the last column was a code. After a text, a
                // second text opens a new group instead of overwriting the first.
                if (ShouldValueBePartOfExistingAiStatement(iterationContext.LastIdentifiedColumnOrder,
                    m_AiStatementTextMetaData.Order))
                {
                    iterationContext.AiStatementColumnGroup.TextIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_AiStatementTextMetaData.Order;
                    return true;
                }

                iterationContext.AiStatementColumnGroup = CreateNewAiStatementColumnInfo();
                iterationContext.AiStatementColumnGroup.TextIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_AiStatementTextMetaData.Order;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the earlier Order is strictly lower, which for these two kinds
        /// means a code followed by a text.
        /// </summary>
        private bool ShouldValueBePartOfExistingAiStatement(int previousColumnOrder, int currentColumnOrder)
        {
            return previousColumnOrder < currentColumnOrder;
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var columnData in worksheetColumnData)
            {
                if (columnData.ColumnKeyUri == m_AiStatementCodeMetaData.Uri)
                {
                    m_AiStatementCodeMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
                if (columnData.ColumnKeyUri == m_AiStatementTextMetaData.Uri)
                {
                    m_AiStatementTextMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(
            ICdsWorksheetRow rowToPopulate,
            IRow currentRow,
            WorksheetTypeEnum worksheetType,
            IList<string> validationErrors)
        {
            // An existing list is kept and added to, not replaced.
            if (rowToPopulate.AdditionalInformation == null)
            {
                rowToPopulate.AdditionalInformation = new List<ICdsAdditionalInformation>();
            }

            foreach (var aiStatementColumnGroup in m_AiStatementColumnGroups)
            {
                // A group found with only a text passes a null code index to the helper. The code
                // pattern ^[A-Z0-9]{5}$ as written accepts AB123 but rejects ab123 and ABC.
                var aiStatementCode = GetCellValueByMaxLengthMatchingRegex(
                    currentRow,
                    aiStatementColumnGroup.CodeIndex,
                    5,
                    "^[A-Z0-9]{5}$",
                    validationErrors,
                    "AI Statement Code",
                    true);

                // Text is limited to 512 characters and checked against no pattern.
                var aiStatementText = GetCellValueByMaxLengthMatchingRegex(
                    currentRow,
                    aiStatementColumnGroup.TextIndex,
                    512,
                    null,
                    validationErrors,
                    "AI Statement Text",
                    true);

                // A group that is empty in this row adds no entry, while one filled value is
                // enough to add one.
                if (AllValuesAreNullOrEmpty(aiStatementCode, aiStatementText))
                    continue;
                var aiStatementInformation = DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
                aiStatementInformation.Code = aiStatementCode;
                aiStatementInformation.Description = aiStatementText;

                rowToPopulate.AdditionalInformation.Add(aiStatementInformation);
            }
        }

        #endregion IPopulateWorksheetRowFromColumn members

        #region Private Classes

        private class AiStatementCodeColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/aICode";

            public List<string> KnownCaptions { get; } = new List<string>();

            public int Order => 1;
        }

        private class AiStatementTextColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/aIText";

            public List<string> KnownCaptions { get; } = new List<string>();

            public int Order => 2;
        }

        /// <summary>
        /// Either index stays null when the header held only one column of the pair.
        /// </summary>
        private class AiStatementColumnGroup
        {
            public int? CodeIndex { get; set; }
            public int? TextIndex { get; set; }
        }

        private class IterationContext
        {
            public AiStatementColumnGroup AiStatementColumnGroup { get; set; }
            public int LastIdentifiedColumnOrder { get; set; }
        }

        #endregion Private Classes
    }
}
