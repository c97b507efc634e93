/*
 * Holds one addition or deduction line of an associated stock declaration, linked by
 * AssociatedStockDeclarationId and collected in
 * AssociatedStockDeclarationData.AdditionsDeductions.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model
{
    using System;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    public class StockDeclarationAdditionsDeductionsData : IStockDeclarationAdditionsDeductionsData
    {
        #region Properties

        public Guid StockDeclarationAdditionsDeductionsId { get; set; }

        public Guid AssociatedStockDeclarationId { get; set; }

        public string Currency { get; set; }

        public decimal? Amount { get; set; }

        public string Code { get; set; }

        /// <summary>
        /// Defaults to 0, and nothing here keeps the values unique or sorts by them.
        /// </summary>
        public int Order { get; set; }

        #endregion
    }
}
