/*
 * Turns the repeated groups of tax-related worksheet columns into taxline entities on each parsed
 * row. Setup first gathers the accepted captions for eight column kinds, each identified by a
 * column key URI. It then walks the header row left to right and splits the matching headers into
 * TaxlineColumnGroup records that hold cell positions. A header opens a new group when it is a tax
 * type, when no group is open, or when its fixed Order is not higher than that of the last matched
 * header; a header that matches no kind closes the open group. PopulateRowFromColumn then reads
 * each group's cells from a data row and appends one rounded taxline for each group that yields
 * any value, so Setup must run before any row is populated.
 */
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
    public class WorksheetRowTaxlinesPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        /// <summary>
        /// Carries state from one header cell to the next within a Setup pass: the group currently
        /// being filled (null when none is open) and the Order of the column kind matched last,
        /// which decides whether the next header joins that group.
        /// </summary>
        private class IterationContext
        {
            public TaxlineColumnGroup TaxlineColumnGroup { get; set; }
            public Int32 LastIdentifiedColumnOrder { get; set; }
        }

        /// <summary>
        /// Zero-based positions in the header row of the columns that make up one taxline. A
        /// property stays null when that column kind did not appear inside the group.
        /// </summary>
        private class TaxlineColumnGroup
        {
            public Int32? TaxTypeIndex { get; set; }
            public Int32? MethodOfPaymentIndex { get; set; }
            public Int32? MeasurementUnitIndex { get; set; }
            public Int32? TaxBaseQuantityIndex { get; set; }
            public Int32? TaxCurrencyIndex { get; set; }
            public Int32? TaxBaseAmountIndex { get; set; }
            public Int32? TaxPayableIndex { get; set; }
            public Int32? TaxTotalIndex { get; set; }
        }

        #region ColumName MetaData classes

        /// <summary>
        /// Each metadata class pairs the column key URI that a worksheet column must carry with an
        /// Order. The Order gives the kind's expected place inside one group, from tax type at 1 to
        /// total at 8, and ShouldValueBePartOfExistingTaxline compares these values to decide
        /// grouping.
        /// </summary>
        private class TaxTypeColumnMetaData
        {
            public String TaxTypeUri
            {
                get { return "uri://worksheetColumn/taxType"; }
            }

            public Int32 Order
            {
                get { return 1; }
            }

            /// <summary>
            /// Filled by PopulateKnownColumnCaptions. Header cells are compared with these captions
            /// ignoring case, and while the list is empty this column kind is never recognised.
            /// </summary>
            public List<String> KnownCaptions { get; } = new List<string>();
        }

        private class MethodOfPaymentColumnMetaData
        {
            public string MopUri
            {
                get { return "uri://worksheetColumn/moP"; }
            }

            public Int32 Order
            {
                get { return 2; }
            }

            public List<String> KnownCaptions { get; } = new List<string>();
        }

        private class MeasurementUnitColumnMetaData
        {
            public string MeasurementUnitUri
            {
                get { return "uri://worksheetColumn/measurementUnit"; }
            }

            public Int32 Order
            {
                get { return 3; }
            }

            public List<String> KnownCaptions { get; } = new List<string>();
        }

        private class TaxBaseQuantityColumnMetaData
        {
            public string TaxBaseQuantityUri
            {
                get { return "uri://worksheetColumn/taxBaseQuantity"; }
            }

            public Int32 Order
            {
                get { return 4; }
            }

            public List<String> KnownCaptions { get; } = new List<string>();
        }

        private class TaxCurrencyColumnMetaData
        {
            public string TaxCurrencyUri
            {
                get { return "uri://worksheetColumn/taxCurrency"; }
            }

            public Int32 Order
            {
                get { return 5; }
            }

            public List<String> KnownCaptions { get; } = new List<string>();
        }

        private class TaxBaseAmountColumnMetaData
        {
            public string TaxBaseAmountUri
            {
                get { return "uri://worksheetColumn/taxBaseAmount"; }
            }

            public Int32 Order
            {
                get { return 6; }
            }

            public List<String> KnownCaptions { get; } = new List<string>();
        }

        private class TaxPayableColumnMetaData
        {
            public string TaxPayableUri
            {
                get { return "uri://worksheetColumn/taxPayable"; }
            }

            public Int32 Order
            {
                get { return 7; }
            }

            public List<String> KnownCaptions { get; } = new List<string>();
        }

        private class TaxTotalColumnMetaData
        {
            public string TaxTotalUri
            {
                get { return "uri://worksheetColumn/taxTotal"; }
            }

            public Int32 Order
            {
                get { return 8; }
            }

            public List<String> KnownCaptions { get; } = new List<string>();
        }

        #endregion

        private readonly TaxTypeColumnMetaData m_TaxTypeMetaData = new TaxTypeColumnMetaData();
        private readonly MethodOfPaymentColumnMetaData m_MethodOfPaymentMetaData = new MethodOfPaymentColumnMetaData();
        private readonly MeasurementUnitColumnMetaData m_MeasurementUnitColumnMetaData = new MeasurementUnitColumnMetaData();
        private readonly TaxBaseQuantityColumnMetaData m_TaxBaseQuantityColumnMetaData = new TaxBaseQuantityColumnMetaData();
        private readonly TaxCurrencyColumnMetaData m_TaxCurrencyColumnMetaData = new TaxCurrencyColumnMetaData();
        private readonly TaxBaseAmountColumnMetaData m_TaxBaseAmountColumnMetaData = new TaxBaseAmountColumnMetaData();
        private readonly TaxPayableColumnMetaData m_TaxPayableColumnMetaData = new TaxPayableColumnMetaData();
        private readonly TaxTotalColumnMetaData m_TaxTotalColumnMetaData = new TaxTotalColumnMetaData();

        /// <summary>
        /// One entry per taxline column group found in the header, in left-to-right order.
        /// PopulateRowFromColumn builds at most one taxline from each entry on every data row.
        /// </summary>
        private readonly IList<TaxlineColumnGroup> m_TaxlineColumnInfo = new List<TaxlineColumnGroup>();

        public WorksheetRowTaxlinesPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, domainEntitiesProvider)
        {
        }

        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            // Captions must be loaded before the loop because every handler matches header cells
            // only against the KnownCaptions lists.
            PopulateKnownColumnCaptions(worksheetColumnData);

            // The starting order of 100 is above every Order (1 to 8), so the join test could
            // never attach the first recognised header to a group even apart from the null-group
            // check.
            IterationContext iterationContext = new IterationContext {TaxlineColumnGroup = null, LastIdentifiedColumnOrder = 100};

            // Each header cell is offered to the handlers in turn, and the first one whose
            // captions match claims it. For example, headers for tax type, method of payment, tax
            // base amount, tax type and tax currency give group A at positions 0, 1 and 2, since
            // the orders 1, 2 and 6 keep rising. They give group B at positions 3 and 4, because a
            // tax type header always opens a group.
            foreach (ICell cell in topRow.Cells)
            {
                if (!HandledCellValueIsTaxType(topRow, cell, iterationContext))
                {
                    if (!HandledCellValueIsMethodOfPayment(topRow, cell, iterationContext))
                    {
                        if (!HandledCellValueIsMeasurementUnit(topRow, cell, iterationContext))
                        {
                            if (!HandledCellValueIsTaxbaseQuantity(topRow, cell, iterationContext))
                            {
                                if (!HandledCellValueIsTaxCurrency(topRow, cell, iterationContext))
                                {
                                    if (!HandledCellValueIsTaxBaseAmount(topRow, cell, iterationContext))
                                    {
                                        if (!HandledCellValueIsTaxPayable(topRow, cell, iterationContext))
                                        {
                                            if (!HandledCellValueIsTaxPayable(topRow, cell, iterationContext))
                                            {
                                                if (!HandledCellValueIsTaxTotal(topRow, cell, iterationContext))
                                                {
                                                    // A header that no handler recognises closes the
                                                    // open group. The next recognised header then starts
                                                    // a new group, even if its Order would have
                                                    // continued the old one.
                                                    iterationContext.TaxlineColumnGroup = null;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, IList<string> validationErrors)
        {
            // Taxlines is created only when absent, so the taxlines read here are appended to any
            // the row already holds.
            if (rowToPopulate.Taxlines == null)
            {
                rowToPopulate.Taxlines = new List<ICdsTaxline>();
            }
            
            // Every group is read independently from the same data row, so a header with two
            // groups gives up to two taxlines per row.
            foreach (TaxlineColumnGroup taxlineColumnGroup in m_TaxlineColumnInfo)
            {
                // The length and pattern arguments differ per text field. Tax type asks for
                // exactly 3 upper-case letters or digits, method of payment for 1 upper-case
                // letter, measurement unit for 0 to 4 letters or digits, and tax currency for 3
                // upper-case letters.
                String taxType = GetCellValueByMaxLengthMatchingRegex(currentRow, taxlineColumnGroup.TaxTypeIndex, 3, "^[A-Z0-9]{3}$", validationErrors, "Tax Type", true);
                
                String methodOfPayment = GetCellValueByMaxLengthMatchingRegex(currentRow, taxlineColumnGroup.MethodOfPaymentIndex, 1, "^[A-Z]{1}$", validationErrors, "Method of Payment", true);
                
                String measurementUnit = GetCellValueByMaxLengthMatchingRegex(currentRow, taxlineColumnGroup.MeasurementUnitIndex, 4, "^[A-Z0-9]{0,4}$", validationErrors, "Measurement Unit", true);
                
                String taxTaxCurrency = GetCellValueByMaxLengthMatchingRegex(currentRow, taxlineColumnGroup.TaxCurrencyIndex, 3, "^[A-Z]{3}$", validationErrors, "Tax Currency", true);
                
                // The four numeric fields are read as nullable decimals, each passing its own
                // label for messages added to validationErrors.
                decimal? taxBaseQuantity = GetDecimalCellValue(currentRow, taxlineColumnGroup.TaxBaseQuantityIndex, validationErrors, "Tax Base Quantity");
                
                decimal? taxBaseAmount = GetDecimalCellValue(currentRow, taxlineColumnGroup.TaxBaseAmountIndex, validationErrors, "Tax Base Amount");
                
                decimal? taxPayable = GetDecimalCellValue(currentRow, taxlineColumnGroup.TaxPayableIndex, validationErrors, "Tax Payable value");
                
                decimal? taxTotal = GetDecimalCellValue(currentRow, taxlineColumnGroup.TaxTotalIndex, validationErrors, "Tax Total value");
                

                // The decimals are turned into strings only so that all eight values can go to
                // AllValuesAreNullOrEmpty in one array; a missing decimal stays null. A taxline is
                // built only when that check returns false.
                if (!AllValuesAreNullOrEmpty(new [] 
				{
					taxType,
					methodOfPayment,
					measurementUnit,
					taxTaxCurrency,
					taxBaseQuantity.HasValue ? taxBaseQuantity.Value.ToString() : null,
					taxBaseAmount.HasValue ? taxBaseAmount.Value.ToString() : null,
					taxPayable.HasValue ? taxPayable.Value.ToString() : null,
					taxTotal.HasValue ? taxTotal.Value.ToString() : null
				})
			)
                { 
                // The entity comes from DomainEntitiesProvider rather than a constructor call, so
                // its concrete type is chosen there.
                var cdsTaxline = DomainEntitiesProvider.CreateSequoiaEntity<ICdsTaxline>();
                cdsTaxline.Type = taxType;
                cdsTaxline.MethodOfPayment = methodOfPayment;
                cdsTaxline.MeasurementUnit = measurementUnit;
                // Each amount is rounded to 2 places with midpoints away from zero. For example,
                // 2.345 becomes 2.35 and -2.345 becomes -2.35, where the default to-even rounding
                // would give 2.34; null stays null.
                cdsTaxline.TaxBaseQuantity = taxBaseQuantity == null ? (decimal?) null : Math.Round(taxBaseQuantity.Value, 2, MidpointRounding.AwayFromZero);
                // The value from the Tax Currency column is stored in TaxBaseCurrency.
                cdsTaxline.TaxBaseCurrency = taxTaxCurrency;
                cdsTaxline.TaxBaseAmount = taxBaseAmount == null ? (decimal?) null : Math.Round(taxBaseAmount.Value, 2, MidpointRounding.AwayFromZero);
                cdsTaxline.TaxPayable = taxPayable == null ? (decimal?) null : Math.Round(taxPayable.Value, 2, MidpointRounding.AwayFromZero);
                cdsTaxline.Total = taxTotal == null ? (decimal?) null : Math.Round(taxTotal.Value, 2, MidpointRounding.AwayFromZero);
                rowToPopulate.Taxlines.Add(cdsTaxline);
                }
            }
        }

        /// <summary>
        /// Unlike the other handlers, a tax type header always opens a new group, whatever group is
        /// open and whatever order came before. Each tax type column therefore marks the start of a
        /// taxline.
        /// </summary>
        private bool HandledCellValueIsTaxType(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_TaxTypeMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                
                // IndexOf gives the cell's zero-based position in the header row's cell list, and
                // the same position is later used to read the data rows.
                iterationContext.TaxlineColumnGroup.TaxTypeIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_TaxTypeMetaData.Order;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the three-way rule shared by the handlers for orders 2 to 8. With no open group,
        /// the header starts one; with a rising order, it joins the open group; otherwise it starts
        /// a fresh group.
        /// </summary>
        private bool HandledCellValueIsMethodOfPayment(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_MethodOfPaymentMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.TaxlineColumnGroup == null)
                {
                    iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                    
                    iterationContext.TaxlineColumnGroup.MethodOfPaymentIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_MethodOfPaymentMetaData.Order;
                    return true;
                }

                // For example, after a tax type header (order 1) a method of payment header (order
                // 2) passes 1 < 2 and joins. After a tax payable header (order 7), 7 < 2 fails.
                if (ShouldValueBePartOfExistingTaxline(iterationContext.LastIdentifiedColumnOrder, m_MethodOfPaymentMetaData.Order))
                {
                    iterationContext.TaxlineColumnGroup.MethodOfPaymentIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_MethodOfPaymentMetaData.Order;
                    return true;
                }

                // Reached when the order did not rise, for example on a second method of payment
                // header right after the first (2 < 2 is false). The header opens a new group
                // instead of overwriting MethodOfPaymentIndex in the open one.
                iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                
                iterationContext.TaxlineColumnGroup.MethodOfPaymentIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_MethodOfPaymentMetaData.Order;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same rule with Order 3. It joins a group whose last column was tax type or method of
        /// payment, but after a tax base quantity header (order 4) it opens a new group.
        /// </summary>
        private bool HandledCellValueIsMeasurementUnit(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_MeasurementUnitColumnMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.TaxlineColumnGroup == null)
                {
                    iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                    
                    iterationContext.TaxlineColumnGroup.MeasurementUnitIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_MeasurementUnitColumnMetaData.Order;
                    return true;
                }

                if (ShouldValueBePartOfExistingTaxline(iterationContext.LastIdentifiedColumnOrder, m_MeasurementUnitColumnMetaData.Order))
                {
                    iterationContext.TaxlineColumnGroup.MeasurementUnitIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_MeasurementUnitColumnMetaData.Order;
                    return true;
                }

                iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                
                iterationContext.TaxlineColumnGroup.MeasurementUnitIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_MeasurementUnitColumnMetaData.Order;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same rule with Order 4. For example, tax type, then measurement unit, then tax base
        /// quantity gives one group, because the orders rise 1, 3, 4.
        /// </summary>
        private bool HandledCellValueIsTaxbaseQuantity(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_TaxBaseQuantityColumnMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.TaxlineColumnGroup == null)
                {
                    iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                    
                    iterationContext.TaxlineColumnGroup.TaxBaseQuantityIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_TaxBaseQuantityColumnMetaData.Order;
                    return true;
                }

                if (ShouldValueBePartOfExistingTaxline(iterationContext.LastIdentifiedColumnOrder, m_TaxBaseQuantityColumnMetaData.Order))
                {
                    iterationContext.TaxlineColumnGroup.TaxBaseQuantityIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_TaxBaseQuantityColumnMetaData.Order;
                    return true;
                }

                iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                
                iterationContext.TaxlineColumnGroup.TaxBaseQuantityIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_TaxBaseQuantityColumnMetaData.Order;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same rule with Order 5. It joins after any of orders 1 to 4 and starts a new group after
        /// tax base amount, tax payable or total.
        /// </summary>
        private bool HandledCellValueIsTaxCurrency(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_TaxCurrencyColumnMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.TaxlineColumnGroup == null)
                {
                    iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                    
                    iterationContext.TaxlineColumnGroup.TaxCurrencyIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_TaxCurrencyColumnMetaData.Order;
                    return true;
                }

                if (ShouldValueBePartOfExistingTaxline(iterationContext.LastIdentifiedColumnOrder, m_TaxCurrencyColumnMetaData.Order))
                {
                    iterationContext.TaxlineColumnGroup.TaxCurrencyIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_TaxCurrencyColumnMetaData.Order;
                    return true;
                }

                iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                
                iterationContext.TaxlineColumnGroup.TaxCurrencyIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_TaxCurrencyColumnMetaData.Order;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same rule with Order 6. It continues a group that ended at tax currency (5 &lt; 6) and
        /// starts a new one after tax payable (7) or total (8).
        /// </summary>
        private bool HandledCellValueIsTaxBaseAmount(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_TaxBaseAmountColumnMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.TaxlineColumnGroup == null)
                {
                    iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                    
                    iterationContext.TaxlineColumnGroup.TaxBaseAmountIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_TaxBaseAmountColumnMetaData.Order;
                    return true;
                }

                if (ShouldValueBePartOfExistingTaxline(iterationContext.LastIdentifiedColumnOrder, m_TaxBaseAmountColumnMetaData.Order))
                {
                    iterationContext.TaxlineColumnGroup.TaxBaseAmountIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_TaxBaseAmountColumnMetaData.Order;
                    return true;
                }

                iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                
                iterationContext.TaxlineColumnGroup.TaxBaseAmountIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_TaxBaseAmountColumnMetaData.Order;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same rule with Order 7. It joins after any of orders 1 to 6, so a group may skip kinds,
        /// for example tax type followed directly by tax payable.
        /// </summary>
        private bool HandledCellValueIsTaxPayable(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_TaxPayableColumnMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.TaxlineColumnGroup == null)
                {
                    iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                    
                    iterationContext.TaxlineColumnGroup.TaxPayableIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_TaxPayableColumnMetaData.Order;
                    return true;
                }

                if (ShouldValueBePartOfExistingTaxline(iterationContext.LastIdentifiedColumnOrder, m_TaxPayableColumnMetaData.Order))
                {
                    iterationContext.TaxlineColumnGroup.TaxPayableIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_TaxPayableColumnMetaData.Order;
                    return true;
                }

                iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                
                iterationContext.TaxlineColumnGroup.TaxPayableIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_TaxPayableColumnMetaData.Order;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Total has the highest Order, 8, so it joins any open group unless that group's last
        /// column was already a total. With no open group, it starts a group holding only a total
        /// position.
        /// </summary>
        private bool HandledCellValueIsTaxTotal(IRow topRow, ICell cell, IterationContext iterationContext)
        {
            if (m_TaxTotalColumnMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (iterationContext.TaxlineColumnGroup == null)
                {
                    iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                    
                    iterationContext.TaxlineColumnGroup.TaxTotalIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_TaxTotalColumnMetaData.Order;
                    return true;
                }

                if (ShouldValueBePartOfExistingTaxline(iterationContext.LastIdentifiedColumnOrder, m_TaxTotalColumnMetaData.Order))
                {
                    iterationContext.TaxlineColumnGroup.TaxTotalIndex = topRow.Cells.IndexOf(cell);
                    iterationContext.LastIdentifiedColumnOrder = m_TaxTotalColumnMetaData.Order;
                    return true;
                }

                iterationContext.TaxlineColumnGroup = CreateNewTaxlineColumnInfo();
                
                iterationContext.TaxlineColumnGroup.TaxTotalIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_TaxTotalColumnMetaData.Order;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Strictly greater, so a repeated kind (equal order) or a kind that belongs earlier in the
        /// sequence starts a new group. For example, a previous order of 6 and a current order of 5
        /// return false.
        /// </summary>
        private bool ShouldValueBePartOfExistingTaxline(int previousColumnOrder, int currentColumnOrder)
        {
            return previousColumnOrder < currentColumnOrder;
        }

        /// <summary>
        /// The group is added to m_TaxlineColumnInfo at creation, and the handlers fill its
        /// positions through the returned reference. A group holding a single position is therefore
        /// kept and still yields a taxline whenever that cell has a value.
        /// </summary>
        private TaxlineColumnGroup CreateNewTaxlineColumnInfo()
        {
            TaxlineColumnGroup taxlineColumnGroup = new TaxlineColumnGroup();
            m_TaxlineColumnInfo.Add(taxlineColumnGroup);
            return taxlineColumnGroup;
        }

        /// <summary>
        /// Each column's ColumnKeyUri is compared with case-sensitive string equality against the
        /// eight URIs. A match appends the column's caption to that kind, and continue skips the
        /// remaining checks. Columns with any other URI are ignored, and several columns with the
        /// same URI add several accepted captions.
        /// </summary>
        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var worksheetColumn in worksheetColumnData)
            {
                String columnKeyUri = worksheetColumn.ColumnKeyUri;

                if (columnKeyUri == m_TaxTypeMetaData.TaxTypeUri)
                {
                    m_TaxTypeMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                    continue;
                }

                if (columnKeyUri == m_MethodOfPaymentMetaData.MopUri)
                {
                    m_MethodOfPaymentMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                    continue;
                }

                if (columnKeyUri == m_MeasurementUnitColumnMetaData.MeasurementUnitUri)
                {
                    m_MeasurementUnitColumnMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                    continue;
                }

                if (columnKeyUri == m_TaxBaseQuantityColumnMetaData.TaxBaseQuantityUri)
                {
                    m_TaxBaseQuantityColumnMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                    continue;
                }

                if (columnKeyUri == m_TaxCurrencyColumnMetaData.TaxCurrencyUri)
                {
                    m_TaxCurrencyColumnMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                    continue;
                }

                if (columnKeyUri == m_TaxBaseAmountColumnMetaData.TaxBaseAmountUri)
                {
                    m_TaxBaseAmountColumnMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                    continue;
                }

                if (columnKeyUri == m_TaxPayableColumnMetaData.TaxPayableUri)
                {
                    m_TaxPayableColumnMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                    continue;
                }

                if (columnKeyUri == m_TaxTotalColumnMetaData.TaxTotalUri)
                {
                    m_TaxTotalColumnMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
                    continue;
                }
            }
        }
    }
}
