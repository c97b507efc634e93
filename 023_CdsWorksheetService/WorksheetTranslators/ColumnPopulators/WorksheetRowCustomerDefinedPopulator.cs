/*
 * Finds the customer-defined type and value columns in a worksheet's header row, then turns them
 * into customer-defined entries for each data row. Each entry holds a code and a value. Setup must
 * run first. It loads the captions configured for the two column URIs, then walks the header cells
 * from left to right. Each type column is paired with a value column directly after it, and the
 * groups are kept in m_CustomerDefinedColumnInfo. PopulateRowFromColumn reads each group's two
 * cells, upper-cased, and adds entries to the row.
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
    public class WorksheetRowCustomerDefinedPopulator
        : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        class CustomerDefinedTypeColumnMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();

            public string Uri
            {
                get { return "uri://worksheetColumn/customerDefinedType"; }
            }

            /// <summary>
            /// A type column ranks 1 and a value column ranks 2. Setup compares these ranks to
            /// decide whether a value column joins the group opened by the column just before it.
            /// </summary>
            public int Order
            {
                get { return 1; }
            }
        }

        class CustomerDefinedValueColumnMetaData
        {
            public List<string> KnownCaptions { get; } = new List<string>();

            public string Uri
            {
                get { return "uri://worksheetColumn/customerDefinedValue"; }
            }

            public int Order
            {
                get { return 2; }
            }
        }

        readonly CustomerDefinedTypeColumnMetaData m_CustomerDefinedTypeColumnMetaData = new CustomerDefinedTypeColumnMetaData();
        readonly CustomerDefinedValueColumnMetaData m_CustomerDefinedValueColumnMetaData = new CustomerDefinedValueColumnMetaData();

        /// <summary>
        /// Holds one group for each pairing Setup finds, in header order, which is also the order
        /// entries are added. Either index may be null when a type or value column stands alone.
        /// </summary>
        readonly IList<CustomerDefinedColumnGroup> m_CustomerDefinedColumnInfo = new List<CustomerDefinedColumnGroup>();

        public WorksheetRowCustomerDefinedPopulator(
            ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            // The starting order of 100 is only read while a group is current. Every path that
            // makes a group current also sets the order, so the first matched column never
            // compares against 100.
            var iterationContext = new IterationContext { CustomerDefinedColumnGroup = null, LastIdentifiedColumnOrder = 100 };

            foreach (var cell in topRow.Cells)
            {
                // check for both type and value in one loop: as we need to pair them depending on where
                // we find them
                if (!(HandledCellValueIsCustomerDefinedType(topRow, cell, iterationContext) || HandledCellValueIsCustomerDefinedValue(topRow, cell, iterationContext)))
                {
                    // A header that matches neither caption list ends the current group. For
                    // example, headers [Type, Value, Other, Value, Type, Type, Value] give the
                    // groups {type 0, value 1}, {value 3}, {type 4} and {type 5, value 6}.
                    iterationContext.CustomerDefinedColumnGroup = null;
                }
            }
        }

        /// <summary>
        /// Every type caption starts a new group, even when the current group has only a value.
        /// Setup runs this test before the value test, so a caption configured under both URIs is
        /// taken as a type.
        /// </summary>
        bool HandledCellValueIsCustomerDefinedType(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_CustomerDefinedTypeColumnMetaData.KnownCaptions.Any(
                    x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                iterationContext.CustomerDefinedColumnGroup = CreateNewCustomerDefinedColumnInfo();
                iterationContext.CustomerDefinedColumnGroup.CustomerDefinedTypeIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_CustomerDefinedTypeColumnMetaData.Order;
                return true;
            }
            return false;
        }

        bool HandledCellValueIsCustomerDefinedValue(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_CustomerDefinedValueColumnMetaData.KnownCaptions.Any(
                    x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                // No group is current at the first matched header or after an unrelated column, so
                // this value opens a value-only group.
                if (iterationContext.CustomerDefinedColumnGroup == null)
                {
                    iterationContext.CustomerDefinedColumnGroup = CreateNewCustomerDefinedColumnInfo();
                    iterationContext.CustomerDefinedColumnGroup.CustomerDefinedValueIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_CustomerDefinedValueColumnMetaData.Order;
                    return true;
                }
                // This is true only when the previous matched column was a type (1 < 2). After a
                // value, 2 < 2 is false, so a second adjacent value opens its own group.
                if (ShouldValueBePartOfExistingCustomerDefined(iterationContext.LastIdentifiedColumnOrder, m_CustomerDefinedValueColumnMetaData.Order))
                {
                    iterationContext.CustomerDefinedColumnGroup.CustomerDefinedValueIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_CustomerDefinedValueColumnMetaData.Order;
                    return true;
                }

                iterationContext.CustomerDefinedColumnGroup = CreateNewCustomerDefinedColumnInfo();
                iterationContext.CustomerDefinedColumnGroup.CustomerDefinedValueIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_CustomerDefinedValueColumnMetaData.Order;
                return true;
            }
            return false;
        }

        bool ShouldValueBePartOfExistingCustomerDefined(int previousColumnOrder, int currentColumnOrder)
        {
            return previousColumnOrder < currentColumnOrder;
        }

        CustomerDefinedColumnGroup CreateNewCustomerDefinedColumnInfo()
        {
            var newCustomerDefinedColumnGroup = new CustomerDefinedColumnGroup();
            // The group is registered as soon as it is created, so indexes set later on the
            // returned instance are the ones PopulateRowFromColumn reads.
            m_CustomerDefinedColumnInfo.Add(newCustomerDefinedColumnGroup);
            return newCustomerDefinedColumnGroup;
        }

        void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var worksheetColumn in worksheetColumnData)
            {
                if (worksheetColumn.ColumnKeyUri == m_CustomerDefinedTypeColumnMetaData.Uri)
                {
                    m_CustomerDefinedTypeColumnMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
                else if (worksheetColumn.ColumnKeyUri == m_CustomerDefinedValueColumnMetaData.Uri)
                {
                    m_CustomerDefinedValueColumnMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // Entries are appended to any existing list; a new list is created only when the
            // property is null.
            if (rowToPopulate.CustomerDefinedInformation == null)
            {
                rowToPopulate.CustomerDefinedInformation = new List<CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsCustomerDefinedInformation>();
            }

            foreach (var customerDefinedColumnGroup in m_CustomerDefinedColumnInfo)
            {
                var customerDefinedTypeValue = GetCellValue(currentRow, customerDefinedColumnGroup.CustomerDefinedTypeIndex, true);
                var customerDefinedValue = GetCellValue(currentRow, customerDefinedColumnGroup.CustomerDefinedValueIndex, true);

                if (AllValuesAreNullOrEmpty(customerDefinedTypeValue, customerDefinedValue))
                {
                    continue;
                }

                // GetCellValue turns a missing index or an empty cell into null, so an added
                // entry's Code or Value can be null.
                var newCustomerDefinedInformation = DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsCustomerDefinedInformation>();

                newCustomerDefinedInformation.Code = customerDefinedTypeValue;
                newCustomerDefinedInformation.Value = customerDefinedValue;
                rowToPopulate.CustomerDefinedInformation.Add(newCustomerDefinedInformation);
            }
        }

        /// <summary>
        /// Returns null when the index is null, when it points past the end of a shorter row (index
        /// 5 in a row of 3 cells), or when the cell is empty. Otherwise it returns the text,
        /// upper-cased with the current culture when toUpper is set, so "abc" becomes "ABC".
        /// </summary>
        internal string GetCellValue(IRow currentRow, int? columnIndex, bool toUpper)
        {
            if (!columnIndex.HasValue)
            {
                return null;
            }

            var cellValue = currentRow.Cells.Count > columnIndex.Value ? currentRow.Cells[columnIndex.Value].Value : null;

            if (string.IsNullOrEmpty(cellValue))
            {
                return null;
            }
            if (!toUpper)
            {
                return cellValue;
            }

            return cellValue.ToUpper();
        }

        class IterationContext
        {
            public CustomerDefinedColumnGroup CustomerDefinedColumnGroup { get; set; }
            public int LastIdentifiedColumnOrder { get; set; }
        }

        class CustomerDefinedColumnGroup
        {
            public int? CustomerDefinedTypeIndex { get; set; }
            public int? CustomerDefinedValueIndex { get; set; }
        }
    }
}
