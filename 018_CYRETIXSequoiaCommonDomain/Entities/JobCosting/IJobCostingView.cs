/*
 * Describes IProfitAndLossSummary, one profit and loss row per costed item. It holds the parent id
 * and type, reference and route strings, and nullable totals for accruals, costs, sales and
 * profit.
 */
using System;
namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IProfitAndLossSummary : ISequoiaEntity, IUniqueIdentifier
    {
        Guid? ParentId { get; set; }
        string ParentType { get; set; }
        string Type { get; set; }
        string Mode { get; set; }
        string Reference { get; set; }
        string ConsolidationReference { get; set; }
        string CustomerName { get; set; }
        string CustomerShortCode { get; set; }
        string Master { get; set; }
        string House { get; set; }
        string Split { get; set; }
        string Origin { get; set; }
        string Destination { get; set; }
        decimal? Accruals { get; set; }
        decimal? ActualCosts { get; set; }
        decimal? OutstandingSales { get; set; }
        decimal? InvoicedSales { get; set; }
        /// <summary>
        /// ProfitLoss is stored beside the other totals rather than computed here, so each total
        /// may be null on its own.
        /// </summary>
        decimal? ProfitLoss { get; set; }
        string State { get; set; }
        DateTime CreatedOn { get; set; }
    }
}
