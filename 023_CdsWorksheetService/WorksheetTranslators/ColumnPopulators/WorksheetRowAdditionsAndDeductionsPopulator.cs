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
    public class WorksheetRowAdditionsAndDeductionsPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
    {
        #region Inner Classes

        private class IterationContext
        {
            public AdditionsAndDeductionColumnGroup AdditionsAndDeductionsColumnGroup { get; set; }
            public int LastIdentifiedColumnOrder { get; set; }
        }

        private class AdditionsAndDeductionColumnGroup
        {
            public int? CodeIndex { get; set; }
            public int? CurrencyIndex { get; set; }
            public int? AmountIndex { get; set; }
        }
        
        private class AdditionDeductionCodeMetaData
        {
            public string CodeUri { get { return "uri://worksheetColumn/addDeductCode"; } }
            public int Order { get { return 1; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class AdditionDeductionCurrencyMetaData
        {
            public string CurrencyUri { get { return "uri://worksheetColumn/addDeductCurrency"; } }
            public int Order { get { return 2; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }

        private class AdditionDeductionAmountMetaData
        {
            public string AmountUri { get { return "uri://worksheetColumn/addDeductAmount"; } }
            public int Order { get { return 3; } }
            public List<string> KnownCaptions { get; } = new List<string>();
        }
        #endregion

        #region Instance variables and fields
        
        // For performance reasons we'll cache the column information that we need.
        private readonly AdditionDeductionCodeMetaData m_AdditionDeductionCodeMetaData = new AdditionDeductionCodeMetaData();
        private readonly AdditionDeductionCurrencyMetaData m_AdditionDeductionCurrencyMetaData = new AdditionDeductionCurrencyMetaData();
        private readonly AdditionDeductionAmountMetaData m_AdditionDeductionAmountMetaData = new AdditionDeductionAmountMetaData();
        private readonly IList<AdditionsAndDeductionColumnGroup> m_AdditionsAndDeductionColumnInfo = new List<AdditionsAndDeductionColumnGroup>();
        
        #endregion

        #region Constructors
        public WorksheetRowAdditionsAndDeductionsPopulator(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider) : base(lookupService, domainEntitiesProvider) { }
        #endregion

        #region Public Methods
        public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
        {
            PopulateKnownColumnCaptions(worksheetColumnData);

            // Now we need to keep track of the column indexes for the properties we are
            // interested in. Note an important "gotcha": The additions and deduction have no
            // overarching captions wwhich tells us that the column data belongs together,
            // and there are no external factors which tells us when one AAD group starts
            // and the other ends. Fortunately a lot of their columns follow the same order.
            // So we populate an ordering number, and depending on the datatype we expect it
            // to belong in. If the AADs columns stop coinciding the ordering sequence we
            // treat the values as belonging to the a new addition or deduction - and refrain
            // from adding that new content to the previous taxline which it would otherwise
            // have belonged to.
            var iterationContext = new IterationContext { AdditionsAndDeductionsColumnGroup = null, LastIdentifiedColumnOrder = 20 };
            // Just for readability to keep track of the "logic flow" we use a foreach loop here, not a LINQ construct
            foreach(var titleCell in topRow.Cells)
            {
                if (HandledCellValueIsCode(topRow, titleCell, iterationContext))
                    continue;
                if (HandledCellValueIsCurrency(topRow, titleCell, iterationContext))
                    continue;
                if (HandledCellValueIsAmount(topRow, titleCell, iterationContext))
                    continue;

                // We only support multiple addition or deduction taxlines if they are in
                // sequence. So reset the addition deduction group if this is not the case.
                iterationContext.AdditionsAndDeductionsColumnGroup = null;
            }
        }

        
        public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow, WorksheetTypeEnum worksheetType, 
            IList<string> validationErrors)
        {
            if (rowToPopulate.AdditionsAndDeductions == null)
                rowToPopulate.AdditionsAndDeductions = new List<ICdsAdditionsDeductions>();
            foreach (var setup in m_AdditionsAndDeductionColumnInfo)
            {
                var code = GetCellValueByMaxLengthMatchingRegex(currentRow, setup.CodeIndex, 2, "^[A-Z]{2}$", validationErrors, "Addition and Deduction Code", true);
                var currency = GetCellValueByMaxLengthMatchingRegex(currentRow, setup.CurrencyIndex, 3, "^[A-Z]{3}$", validationErrors, "Addition and Deduction Currency", true);
                var amount = GetDecimalCellValue(currentRow, setup.AmountIndex ,  validationErrors, "Addition and Deduction Amount");

                if (AllValuesAreNullOrEmpty(new string[] { code, currency, amount.HasValue ? amount.Value.ToString() : null }) )
                    continue;

                var taxline = DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionsDeductions>();
                taxline.Code = code;
                taxline.Currency = currency;
                taxline.Amount = amount == null ? (decimal?)null : Math.Round(amount.Value, 2, MidpointRounding.AwayFromZero);
                rowToPopulate.AdditionsAndDeductions.Add(taxline);
            }
        }
        #endregion

        #region Private Methods
        private bool HandledCellValueIsCode(IRow topRow, ICell cell,
            IterationContext iterationContext)
        {
            // Return if this cell is not the addition Deduction Code column
            if (!m_AdditionDeductionCodeMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                return false;

            // This is a new addition or deduction taxline, so we need to create
            // a new info object for it which keeps track of the column indexes for
            // the addition or deduction group Code, Currency and Amount columns.
            iterationContext.AdditionsAndDeductionsColumnGroup = CreateNewAdditionsAndDeductionsColumnInfo();
            iterationContext.AdditionsAndDeductionsColumnGroup.CodeIndex = topRow.Cells.IndexOf(cell);
            // We cannot remember the current column, as a code column does not tell us that
            // there will be a currency and a amount column after this. We need to record
            // the "order" of this column to help us decide what group of AAD it belongs to
            iterationContext.LastIdentifiedColumnOrder = m_AdditionDeductionCodeMetaData.Order;
            return true;
        }


        private bool HandledCellValueIsCurrency(IRow topRow, ICell cell, 
            IterationContext iterationContext)
        {
            // Return if this cell is not the addition Deduction Currency column
            if (!m_AdditionDeductionCurrencyMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                return false;

            if (iterationContext.AdditionsAndDeductionsColumnGroup == null)
            {// No addition or deduction has been identified yet
                // This is a new addition or deduction taxline, so we need to create
                // a new info object for it which keeps track of the column indexes for
                // the addition or deduction group Code, Currency and Amount columns.
                iterationContext.AdditionsAndDeductionsColumnGroup = CreateNewAdditionsAndDeductionsColumnInfo();
                iterationContext.AdditionsAndDeductionsColumnGroup.CurrencyIndex = topRow.Cells.IndexOf(cell);
                // Record that a currency was found, since we have yet to search for an amount
                // to know if that amount belongs to the current group or to a new addition.
                // or deduction
                iterationContext.LastIdentifiedColumnOrder = m_AdditionDeductionCurrencyMetaData.Order;
                return true;
            }
                    
            // An addition or deduction column has already been identified. We need to check if this column can belong to that
            // addition or deduction (or if it marks the  beginning of a  new one).
            if (ShouldValueBePartOfExistingTaxline(iterationContext.LastIdentifiedColumnOrder, m_AdditionDeductionCurrencyMetaData.Order))
            {// This value belongs to an already identified taxline
                iterationContext.AdditionsAndDeductionsColumnGroup.CurrencyIndex = topRow.Cells.IndexOf(cell);
                // Record that a currency was found, since we have yet to search for an amount
                // to know if that amount belongs to the current group or to a new addition.
                // or deduction
                iterationContext.LastIdentifiedColumnOrder = m_AdditionDeductionCurrencyMetaData.Order;
                return true;
            }
            // this holds a new taxline
            iterationContext.AdditionsAndDeductionsColumnGroup = CreateNewAdditionsAndDeductionsColumnInfo();
            iterationContext.AdditionsAndDeductionsColumnGroup.CurrencyIndex = topRow.Cells.IndexOf(cell);
            // Record the location of the currency, since we have yet to search for an amount
            // to know if that amount belongs to the current group or to a new addition.
            // or deduction
            iterationContext.LastIdentifiedColumnOrder = this.m_AdditionDeductionCurrencyMetaData.Order;
            return true;
        }
        private bool HandledCellValueIsAmount(IRow topRow, ICell cell, 
            IterationContext iterationContext)
        {
            // Return if this cell is not the Addition Deduction Amount column
            if (!m_AdditionDeductionAmountMetaData.KnownCaptions.Any(x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase)))
                return false;
            if (iterationContext.AdditionsAndDeductionsColumnGroup == null)
            {// No addition or deduction has been identified yet
                // This is a new addition or deduction taxline, so we need to create
                // a new info object for it which keeps track of the column indexes for
                // the addition or deduction group Code, Currency and Amount columns.
                iterationContext.AdditionsAndDeductionsColumnGroup = CreateNewAdditionsAndDeductionsColumnInfo();
                iterationContext.AdditionsAndDeductionsColumnGroup.AmountIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_AdditionDeductionAmountMetaData.Order;
                return true;
            }
                    
            // An addition or deduction column has already been identified. We need to check if this column can belong to that
            // addition or deduction (or if it marks the  beginning of a  new one).
            if (ShouldValueBePartOfExistingTaxline(iterationContext.LastIdentifiedColumnOrder, m_AdditionDeductionAmountMetaData.Order))
            {// This value belongs to an already identified taxline
                iterationContext.AdditionsAndDeductionsColumnGroup.AmountIndex = topRow.Cells.IndexOf(cell);
                iterationContext.LastIdentifiedColumnOrder = m_AdditionDeductionAmountMetaData.Order;
                return true;
            }
            // this holds a new taxline
            iterationContext.AdditionsAndDeductionsColumnGroup = CreateNewAdditionsAndDeductionsColumnInfo();
            iterationContext.AdditionsAndDeductionsColumnGroup.AmountIndex = topRow.Cells.IndexOf(cell);
            iterationContext.LastIdentifiedColumnOrder = m_AdditionDeductionAmountMetaData.Order;
            return true;
        }

        /// <summary>
        ///   Decides what group of AAD it belongs to baded on the index in the ordering squence. 
        ///   LESS means that the value belongs to an already dentified group.
        /// </summary>
        private bool ShouldValueBePartOfExistingTaxline(int previousColumnOrder, int currentColumnOrder)
        {
            return (previousColumnOrder < currentColumnOrder);
        }

        private AdditionsAndDeductionColumnGroup CreateNewAdditionsAndDeductionsColumnInfo()
        {
            var additionsAndDeductionInfo = new AdditionsAndDeductionColumnGroup();
            m_AdditionsAndDeductionColumnInfo.Add(additionsAndDeductionInfo);
            return additionsAndDeductionInfo;
        }

        private void PopulateKnownColumnCaptions(IList<IWorksheetColumnData> worksheetColumnData)
        {
            foreach (var column in worksheetColumnData)
            {
                var uri = column.ColumnKeyUri;
                if (uri == m_AdditionDeductionCodeMetaData.CodeUri)
                    m_AdditionDeductionCodeMetaData.KnownCaptions.Add(column.ColumnCaption);
                else if (uri == m_AdditionDeductionCurrencyMetaData.CurrencyUri)
                    m_AdditionDeductionCurrencyMetaData.KnownCaptions.Add(column.ColumnCaption);
                else if (uri == m_AdditionDeductionAmountMetaData.AmountUri)
                    m_AdditionDeductionAmountMetaData.KnownCaptions.Add(column.ColumnCaption);
            }
        }
        #endregion
    }
}
