/*
 * Turns the role and identifier column pairs of a worksheet into supply chain actors on each row.
 * Setup collects the captions registered for the role and identifier keys. It then scans the
 * header row from left to right, grouping matching cells into pairs and storing their positions in
 * m_SupplyChainActorColumnGroups. PopulateRowFromColumn reads each group from a data row and
 * appends an actor for every group that has a value. Setup must be called before
 * PopulateRowFromColumn; without it there are no groups and no actors are added.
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

    public class WorksheetRowSupplyChainActorPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Role has Order 1 and identifier has Order 2. The comparison of these values decides
        /// whether an identifier belongs to the role just seen.
        /// </summary>
        private readonly SupplyChainRoleColumnMetaData m_SupplyChainRoleMetaData = new SupplyChainRoleColumnMetaData();
        private readonly SupplyChainIdentifierColumnMetaData m_SupplyChainIdentifierMetaData = new SupplyChainIdentifierColumnMetaData();

        /// <summary>
        /// Groups appear in the order their first column occurs in the header, and actors are
        /// appended in that order. The list is never cleared, so repeated Setup calls add to it.
        /// </summary>
        private readonly IList<SupplyChainActorColumnGroup> m_SupplyChainActorColumnGroups =
            new List<SupplyChainActorColumnGroup>();

        #region Constructor

        public WorksheetRowSupplyChainActorPopulator(
            ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        #endregion

        #region IPopulateWorksheetRowFromColumn members

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // Captions must be in place before the scan, since every cell is matched against them.
            PopulateKnownColumnCaptions(worksheetColumnData);

            // The current group and the Order of the last matched column are carried from cell to
            // cell. The starting value of 100 never reaches the comparison: with no current group
            // the null branch runs first, and a group is only set together with order 1 or 2.
            var iterationContext = new IterationContext {SupplyChainActorColumnGroup = null, LastIdentifiedColumnOrder = 100};
            // Headers [role, identifier, role, role, identifier, identifier] give: cell 0 opens A;
            // cell 1 joins A because 1 < 2; cell 2 opens B; cell 3 opens C, leaving B with only a
            // role; cell 4 joins C; cell 5 opens D because 2 < 2 fails.
            foreach (var cell in topRow.Cells)
            {
                if (HandledCellValueIsSupplyChainActorRole(topRow, cell, iterationContext))
                {
                    continue;
                }

                if (HandledCellValueIsSupplyChainActorIdentifier(topRow, cell, iterationContext))
                {
                    continue;
                }

                // Any unrelated column breaks the pairing, so an identifier after it opens a group
                // of its own.
                iterationContext.SupplyChainActorColumnGroup = null;
            }
        }

        private bool HandledCellValueIsSupplyChainActorRole(
            IRow topRow,
            ICell cell,
            IterationContext iterationContext)
        {
            // A role caption always begins a new group, whatever the current group holds.
            if (m_SupplyChainRoleMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                iterationContext.SupplyChainActorColumnGroup = CreateNewSupplyChainActorColumnInfo();
                // This header position is the index later used to read the role from each data
                // row.
                iterationContext.SupplyChainActorColumnGroup.RoleIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_SupplyChainRoleMetaData.Order;
                return true;
            }
            return false;
        }

        private SupplyChainActorColumnGroup CreateNewSupplyChainActorColumnInfo()
        {
            var supplyChainActorColumnInfo = new SupplyChainActorColumnGroup();
            m_SupplyChainActorColumnGroups.Add(supplyChainActorColumnInfo);
            return supplyChainActorColumnInfo;
        }

        private bool HandledCellValueIsSupplyChainActorIdentifier(
            IRow topRow,
            ICell cell,
            IterationContext iterationContext)
        {
            // There are three paths for an identifier: no current group, a group whose last column
            // was a role, or a group that already has an identifier.
            if (m_SupplyChainIdentifierMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.SupplyChainActorColumnGroup == null)
                {
                    //We received a supply chain identifier without a preceding supply chain role
                    iterationContext.SupplyChainActorColumnGroup = CreateNewSupplyChainActorColumnInfo();
                    iterationContext.SupplyChainActorColumnGroup.IdentifierIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_SupplyChainIdentifierMetaData.Order;
                    return true;
                }

                // An identifier attaches only right after a role (1 < 2). A second identifier (2 <
                // 2) goes to a new group so the earlier one is kept.
                if (ShouldValueBePartOfExistingSupplyChainActor(iterationContext.LastIdentifiedColumnOrder,
                    m_SupplyChainIdentifierMetaData.Order))
                {
                    iterationContext.SupplyChainActorColumnGroup.IdentifierIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_SupplyChainIdentifierMetaData.Order;
                    return true;
                }

                iterationContext.SupplyChainActorColumnGroup = CreateNewSupplyChainActorColumnInfo();
                iterationContext.SupplyChainActorColumnGroup.IdentifierIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_SupplyChainIdentifierMetaData.Order;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only for a strictly increasing Order, which here means a role followed by
        /// an identifier.
        /// </summary>
        private bool ShouldValueBePartOfExistingSupplyChainActor(int previousColumnOrder, int currentColumnOrder)
        {
            return previousColumnOrder < currentColumnOrder;
        }

        /// <summary>
        /// A definition adds its caption to the list whose Uri equals its key. Captions are
        /// appended, never removed.
        /// </summary>
        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var columnData in worksheetColumnData)
            {
                if (columnData.ColumnKeyUri == m_SupplyChainRoleMetaData.Uri)
                {
                    m_SupplyChainRoleMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
                if (columnData.ColumnKeyUri == m_SupplyChainIdentifierMetaData.Uri)
                {
                    m_SupplyChainIdentifierMetaData.KnownCaptions.Add(columnData.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(
            ICdsWorksheetRow rowToPopulate,
            IRow currentRow,
            WorksheetTypeEnum worksheetType,
            IList<string> validationErrors)
        {
            // The list is created only when absent; an existing list keeps its items and gains new
            // ones.
            if (rowToPopulate.SupplyChainActors == null)
            {
                rowToPopulate.SupplyChainActors = new List<ICdsSupplyChainActor>();
            }

            foreach (var supplyChainActorColumnGroup in m_SupplyChainActorColumnGroups)
            {
                // A group found with only an identifier passes a null role index. A role must
                // match ^[A-Z0-9]{1,3}$ with a maximum length of 3, so as written AB1 passes and
                // ab or ABCD do not.
                var supplyChainActorRole = GetCellValueByMaxLengthMatchingRegex(
                    currentRow,
                    supplyChainActorColumnGroup.RoleIndex,
                    3,
                    "^[A-Z0-9]{1,3}$",
                    validationErrors,
                    "Supply Chain Actor Role",
                    true);

                // An identifier allows 1 to 17 uppercase letters or digits, so a value of 18
                // characters or one with lowercase letters fails the pattern as written.
                var supplyChainActorIdentifier = GetCellValueByMaxLengthMatchingRegex(
                    currentRow,
                    supplyChainActorColumnGroup.IdentifierIndex,
                    17,
                    "^[A-Z0-9]{1,17}$",
                    validationErrors,
                    "Supply Chain Actor Identifier",
                    true);

                // A group with neither value in this row is skipped, while one filled value is
                // enough to add an actor.
                if (AllValuesAreNullOrEmpty(supplyChainActorRole, supplyChainActorIdentifier))
                    continue;
                var supplyChainActor = DomainEntitiesProvider.CreateSequoiaEntity<ICdsSupplyChainActor>();
                supplyChainActor.Role = supplyChainActorRole;
                supplyChainActor.Identifier = supplyChainActorIdentifier;

                rowToPopulate.SupplyChainActors.Add(supplyChainActor);
            }
        }

        #endregion IPopulateWorksheetRowFromColumn members

        #region Private Classes

        private class SupplyChainRoleColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/supplyChainRole";

            public List<string> KnownCaptions { get; } = new List<string>();

            public int Order => 1;
        }

        private class SupplyChainIdentifierColumnMetaData
        {
            public string Uri => "uri://worksheetColumn/supplyChainIdentifier";

            public List<string> KnownCaptions { get; } = new List<string>();

            public int Order => 2;
        }

        /// <summary>
        /// A group keeps a null index for whichever half of the pair the header lacked.
        /// </summary>
        private class SupplyChainActorColumnGroup
        {
            public int? RoleIndex { get; set; }
            public int? IdentifierIndex { get; set; }
        }

        /// <summary>
        /// Created afresh for each Setup call and discarded when it ends.
        /// </summary>
        private class IterationContext
        {
            public SupplyChainActorColumnGroup SupplyChainActorColumnGroup { get; set; }
            public int LastIdentifiedColumnOrder { get; set; }
        }

        #endregion Private Classes
    }
}
