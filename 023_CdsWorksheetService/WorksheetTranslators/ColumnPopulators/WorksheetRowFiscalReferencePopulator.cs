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

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
public class WorksheetRowFiscalReferencePopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        #region Inner Classes

        private class IterationContext
        {
            public FiscalReferenceActorColumnGroup FiscalReferenceActorColumnGroup { get; set; }
            public int LastIdentifiedColumnOrder { get; set; }
        }

        private class FiscalReferenceActorColumnGroup
        {
            public int? RoleIndex { get; set; }
            public int? IdentifierIndex { get; set; }
        }

        
        private class FiscalReferenceRoleColumnMetaData
        {
            public string Uri { get { return "uri://worksheetColumn/fiscalRefRole"; } }
            public int Order { get { return 1; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class FiscalReferenceIdentifierColumnMetaData
        {
            public string Uri { get { return "uri://worksheetColumn/fiscalRefIdentifier"; } }
            public int Order { get { return 2; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }
        #endregion

        #region Instance variables and fields
        
        // For performance reasons we'll cache the column information that we need.
        private readonly FiscalReferenceRoleColumnMetaData m_FiscalReferenceRoleMetaData =
                    new FiscalReferenceRoleColumnMetaData();
        private readonly FiscalReferenceIdentifierColumnMetaData m_FiscalReferenceIdentifierMetaData =
                    new FiscalReferenceIdentifierColumnMetaData();
        private readonly IList<FiscalReferenceActorColumnGroup> m_FiscalReferenceActorColumnGroups =
                    new List<FiscalReferenceActorColumnGroup>();
        #endregion

        #region Constructors
        public WorksheetRowFiscalReferencePopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider) : base(lookupService, domainEntitiesProvider) { }
        #endregion

        #region Public Methods
        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            // Now we need to keep track of the column indexes for the properties we are
            // interested in. Note an important "gotcha": The fiscal reference has no captions
            // which tells us that the column data belongs together, and we have no external
            // method of determining when a second fiscal reference starts. But its columns
            // always follow the same order. So we populate an ordering number, and depending
            // on the datatype we expect it to belong in. If the fiscal reference columns
            // stop coinciding the ordering sequence we treat the values as belonging to
            // a new fiscal reference - and refrain from adding that new content to the 
            // previous fiscal reference which it would otherwise have belonged to.
            var iterationContext = new IterationContext { FiscalReferenceActorColumnGroup = null, LastIdentifiedColumnOrder = 100 };
            // Just for readability to keep track of the "logic flow" we use a foreach loop here, not a LINQ construct
            foreach(var titleCell in topRow.Cells)
            {
                if (HandledCellValueIsFiscalReferenceActorRole(topRow, titleCell, iterationContext))
                    continue;
                if (HandledCellValueIsFiscalReferenceActorIdentifier(topRow, titleCell, iterationContext))
                    continue;

                // We only support multiple fiscal refrence role taxlines if they are in
                // sequence. So reset the Fiscal reference role group if this is not the case.
                iterationContext.FiscalReferenceActorColumnGroup = null;
            }
        }

        private bool HandledCellValueIsFiscalReferenceActorRole(IRow topRow, ICell cell, 
            IterationContext iterationContext)
        {
            // Return if this cell is not the fiscal reference actor role column
            if (!m_FiscalReferenceRoleMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                return false;

            // This is a new fiscal reference taxline, so we need to create
            // a new info object for it which keeps track of the column indexes for
            // the fiscal reference role, and fiscal reference identifier columns.
            iterationContext.FiscalReferenceActorColumnGroup = CreateNewFiscalReferenceActorColumnInfo();
            iterationContext.FiscalReferenceActorColumnGroup.RoleIndex = topRow.Cells.IndexOf(cell);
            // We cannot remember the current column, as a role column does not tell us that
            // there will be an identifier column directly after this. We need to record
            // the "order" of this column to help us decide what group of fiscal reference it belongs to
            iterationContext.LastIdentifiedColumnOrder = m_FiscalReferenceRoleMetaData.Order;
            return true;
        }

        private FiscalReferenceActorColumnGroup CreateNewFiscalReferenceActorColumnInfo()
        {
            var fiscalReferenceActorInfo = new FiscalReferenceActorColumnGroup();
            m_FiscalReferenceActorColumnGroups.Add(fiscalReferenceActorInfo);
            return fiscalReferenceActorInfo;
        }

        private bool HandledCellValueIsFiscalReferenceActorIdentifier(IRow topRow, ICell cell, 
            IterationContext iterationContext)
        {
            // Return if this cell is not the Fiscal Reference Actor Identifier column
            if (!m_FiscalReferenceIdentifierMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                return false;
            if (iterationContext.FiscalReferenceActorColumnGroup == null)
            {// No fiscal reference role  has been identified yet
                // This is a new FR Actor taxline, so we need to create
                // a new info object for it which keeps track of the column indexes for
                // the fiscal reference role and fiscal reference ID Indentifier columns.
                iterationContext.FiscalReferenceActorColumnGroup = CreateNewFiscalReferenceActorColumnInfo();
                iterationContext.FiscalReferenceActorColumnGroup.IdentifierIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_FiscalReferenceIdentifierMetaData.Order;
                return true;
            }
                    
            // A fiscal refrence role column has already been identified. We need to check if this identifier column is actually
            // part of the fiscal reference role (or if it marks the  beginning of a new one).
            if (ShouldValueBePartOfExistingFiscalReferenceActor(iterationContext.LastIdentifiedColumnOrder, m_FiscalReferenceIdentifierMetaData.Order))
            {// This value belongs to an already identified taxline
                iterationContext.FiscalReferenceActorColumnGroup.IdentifierIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_FiscalReferenceIdentifierMetaData.Order;
                return true;
            }
            // this holds a new taxline
            iterationContext.FiscalReferenceActorColumnGroup = CreateNewFiscalReferenceActorColumnInfo();
            iterationContext.FiscalReferenceActorColumnGroup.IdentifierIndex = topRow.Cells.IndexOf(cell);
            iterationContext.LastIdentifiedColumnOrder = m_FiscalReferenceIdentifierMetaData.Order;
            return true;
        }

        private bool ShouldValueBePartOfExistingFiscalReferenceActor(int previousColumnOrder, int currentColumnOrder)
        {
            return (previousColumnOrder < currentColumnOrder);
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var column in worksheetColumnData)
            {
                if (column.ColumnKeyUri == m_FiscalReferenceRoleMetaData.Uri)
                    m_FiscalReferenceRoleMetaData.KnownCaptions.Add(column.ColumnCaption);
                if (column.ColumnKeyUri == m_FiscalReferenceIdentifierMetaData.Uri)
                    m_FiscalReferenceIdentifierMetaData.KnownCaptions.Add(column.ColumnCaption);
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType,
            IList<string> validationErrors)
        {
            if (rowToPopulate.FiscalReferences == null)
                rowToPopulate.FiscalReferences = new List<ICdsFiscalReference>();
            foreach (var setup in m_FiscalReferenceActorColumnGroups)
            {
                var role = GetCellValueByMaxLengthMatchingRegex(currentRow, setup.RoleIndex, 3, "^[A-Z0-9]{1,3}$", 
                    validationErrors, "Supply Chain Actor Role", true);
                var identifier = GetCellValueByMaxLengthMatchingRegex(currentRow, setup.IdentifierIndex, 17, "^[A-Z0-9]{1,17}$", 
                    validationErrors, "Supply Chain Actor Identifier", true);

                if (AllValuesAreNullOrEmpty(new[] { role, identifier}))
                    continue;

                var taxline = DomainEntitiesProvider.CreateSequoiaEntity<ICdsFiscalReference>();
                taxline.Role = role;
                taxline.Identifier = identifier;
                rowToPopulate.FiscalReferences.Add(taxline);
            }
        }
        #endregion
    }
}
