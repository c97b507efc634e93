/*
 * Turns groups of package columns in a spreadsheet into package entities on each worksheet row.
 * Setup loads the captions configured for the kind, number and marks column URIs. It then walks
 * the header row left to right, grouping adjacent package headers into PackageColumnGroup entries,
 * using each column type's Order to decide when a new group begins. PopulateRowFromColumn reads
 * the three cells of every group for a data row and adds one package per group that holds any
 * value. The groups built by Setup are the only state shared between the two calls, so Setup must
 * run first.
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

    public class WorksheetRowPackagePopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        private readonly PackageKindColumnMetaData m_PackageKindColumnMetaData = new PackageKindColumnMetaData();
        private readonly PackageMarksColumnMetaData m_PackageMarksColumnMetaData = new PackageMarksColumnMetaData();
        private readonly PackageNumberColumnMetaData m_PackageNumberColumnMetaData = new PackageNumberColumnMetaData();
        /// <summary>
        /// One entry per detected package group, in header order. Entries are added only through
        /// CreateNewPackageColumnInfo, and any index in a group can stay null when that column was
        /// absent.
        /// </summary>
        private readonly IList<PackageColumnGroup> m_PackageColumnInfo = new List<PackageColumnGroup>();

        public WorksheetRowPackagePopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider) : base(lookupService, domainEntitiesProvider)
        { }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            // PackageColumnGroup starts null, so the first package header always opens a new
            // group. The starting value of 100 is only read while a group exists, and every path
            // that creates a group overwrites it first.
            var context = new IterationContext { PackageColumnGroup = null, LastIdentifiedColumnOrder = 100 };

            foreach (ICell topRowCell in topRow.Cells)
            {
                // The checks short-circuit in the order kind, number, marks. A header listed under
                // more than one URI is therefore handled by the first check that recognises it.
                if (HandledCellValueIsPackageKind(topRow, topRowCell, context) || HandledCellValueIsPackageNumber(topRow, topRowCell, context) || HandledCellValueIsPackageMarks(topRow, topRowCell, context))
                    continue;
                // Any non-package header ends the current group. Package columns separated by
                // another column therefore never share a group.
                context.PackageColumnGroup = null;
            }
        }

        private bool HandledCellValueIsPackageKind(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_PackageKindColumnMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                // A kind column always starts a new group, even directly after a complete one.
                // Kind has the lowest Order, so it is the usual start of a group.
                iterationContext.PackageColumnGroup = CreateNewPackageColumnInfo();
                iterationContext.PackageColumnGroup.PackageKindIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_PackageKindColumnMetaData.Order;
                return true;
            }
            return false;
        }

        private bool HandledCellValueIsPackageMarks(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (!m_PackageMarksColumnMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                return false;

            // With no open group, a marks header starts its own group. This happens, for example,
            // when marks is the first package column or follows an unrelated column.
            if (iterationContext.PackageColumnGroup == null)
            {
                iterationContext.PackageColumnGroup = CreateNewPackageColumnInfo();
                iterationContext.PackageColumnGroup.PackageMarksIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_PackageMarksColumnMetaData.Order;
                return true;
            }

            // Marks joins the open group only when the previous package column had a lower Order.
            // After kind (1) or number (2), it joins; after another marks column (3 < 3 is false),
            // it starts a new group.
            if (ShouldValueBePartOfExistingPackage(iterationContext.LastIdentifiedColumnOrder, m_PackageMarksColumnMetaData.Order))
            {
                iterationContext.PackageColumnGroup.PackageMarksIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_PackageMarksColumnMetaData.Order;
                return true;
            }

            // Reached when marks follows another marks column. The earlier group is kept in the
            // list, and this column begins a separate one.
            iterationContext.PackageColumnGroup = CreateNewPackageColumnInfo();
            iterationContext.PackageColumnGroup.PackageMarksIndex = topRow.Cells.IndexOf(cell);
            iterationContext.LastIdentifiedColumnOrder = m_PackageMarksColumnMetaData.Order;
            return true;
        }

        private bool HandledCellValueIsPackageNumber(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (!m_PackageNumberColumnMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                return false;

            if (iterationContext.PackageColumnGroup == null)
            {
                iterationContext.PackageColumnGroup = CreateNewPackageColumnInfo();
                iterationContext.PackageColumnGroup.PackageNumberIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_PackageNumberColumnMetaData.Order;
                return true;
            }

            // Number (Order 2) joins only after kind (Order 1). A number column that follows marks
            // or another number column opens a new group.
            if (ShouldValueBePartOfExistingPackage(iterationContext.LastIdentifiedColumnOrder, m_PackageNumberColumnMetaData.Order))
            {
                iterationContext.PackageColumnGroup.PackageNumberIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_PackageNumberColumnMetaData.Order;
                return true;
            }

            iterationContext.PackageColumnGroup = CreateNewPackageColumnInfo();
            iterationContext.PackageColumnGroup.PackageNumberIndex = topRow.Cells.IndexOf(cell);
            iterationContext.LastIdentifiedColumnOrder = m_PackageNumberColumnMetaData.Order;
            return true;
        }

         /// <summary>
         /// Columns share a group only while their Orders strictly increase. For example, headers
         /// kind, number, marks, kind, marks give two groups: [kind, number, marks] and [kind,
         /// marks].
         /// </summary>
         private bool ShouldValueBePartOfExistingPackage(int previousColumnOrder, int currentColumnOrder)
        {
            return previousColumnOrder < currentColumnOrder;
        }

        private PackageColumnGroup CreateNewPackageColumnInfo()
        {
            var packageColumn = new PackageColumnGroup();
            // The new group is registered at once, so indexes set on it later are seen when rows
            // are read.
            m_PackageColumnInfo.Add(packageColumn);
            return packageColumn;
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (IWorksheetColumnData worksheetColumn in worksheetColumnData)
            {
                // Each configured column is filed under at most one of the three URIs, by exact
                // ordinal comparison. Columns with any other URI are ignored.
                if (worksheetColumn.ColumnKeyUri == m_PackageKindColumnMetaData.Uri)
                {
                    m_PackageKindColumnMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
                else if (worksheetColumn.ColumnKeyUri == m_PackageNumberColumnMetaData.Uri)
                {
                    m_PackageNumberColumnMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
                else if (worksheetColumn.ColumnKeyUri == m_PackageMarksColumnMetaData.Uri)
                {
                    m_PackageMarksColumnMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // An existing list is reused, so packages already on the row are kept and new ones are
            // appended after them.
            if (rowToPopulate.Packages == null)
            {
                rowToPopulate.Packages = new List<Common.Domain.Entities.Cds.ICdsPackage>();
            }

            // With no groups detected, no package is added and the row keeps an empty or unchanged
            // list.
            foreach (PackageColumnGroup column in m_PackageColumnInfo)
            {
                // A column absent from the group passes a null index here. Each of the three reads
                // is handed the same validationErrors list.
                var packageType = GetCellValueByMaxLengthMatchingRegex(currentRow, column.PackageKindIndex, 2, "^[A-Z0-9]{2}$", validationErrors, "Package Type", true);
                int? packageNumber = GetIntegerCellValue(currentRow, column.PackageNumberIndex, validationErrors, "Package Number");
                var packageMarks = GetCellValueByMaxLengthMatchingRegex(currentRow, column.PackageMarksIndex, 512, "^.{0,512}$", validationErrors, "Package Marks", true);

                // A missing number is passed as null instead of being converted to text. When the
                // helper reports all three values as empty, the group is skipped and produces no
                // package.
                if (AllValuesAreNullOrEmpty(packageType, packageMarks, packageNumber == null ? (string)null : packageNumber.ToString()))
                    continue;

                // The package entity comes from DomainEntitiesProvider on the base class, not from
                // a constructor call.
                Common.Domain.Entities.Cds.ICdsPackage package = DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Cds.ICdsPackage>();
                package.Type = packageType;
                package.Marks = packageMarks;
                // Number is only set when the cell gave an integer, so a package with only a type
                // or marks leaves Number at the entity's default.
                if (packageNumber != null)
                    package.Number = (int)packageNumber;
                rowToPopulate.Packages.Add(package);
            }
        }

        #region Nested Types

        /// <summary>
        /// Holds the group currently being filled during the header scan, and the Order of the last
        /// package column placed in it.
        /// </summary>
        private class IterationContext
        {
            public PackageColumnGroup PackageColumnGroup { get; set; }
            public int LastIdentifiedColumnOrder { get; set; }
        }

        private class PackageKindColumnMetaData
        {
            public string Uri { get { return "uri://worksheetColumn/packageKind"; } }
            /// <summary>
            /// Orders 1, 2 and 3 set the left-to-right sequence kind, number, marks that one group
            /// may follow.
            /// </summary>
            public int Order { get { return 1; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class PackageNumberColumnMetaData
        {
            public string Uri { get { return "uri://worksheetColumn/packageNumber"; } }
            public int Order { get { return 2; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class PackageMarksColumnMetaData
        {
            public string Uri { get { return "uri://worksheetColumn/packageMarks"; } }
            public int Order { get { return 3; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }

        /// <summary>
        /// Cell positions within the header row. Each stays null when its column type is absent
        /// from the group.
        /// </summary>
        private class PackageColumnGroup
        {
            public int? PackageKindIndex { get; set; }
            public int? PackageNumberIndex { get; set; }
            public int? PackageMarksIndex { get; set; }
        }

        #endregion
    }
}
