/*
 * Entity contract for a declaration tax summary: nullable duty, VAT and other totals, plus one
 * revenue entry per item.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationStateTax : ISequoiaEntity, IUniqueIdentifier
    {
        decimal? TotalDuty { get; set; }
        decimal? TotalVat { get; set; }
        decimal? TotalOther { get; set; }
        IList<ICdsDeclarationStateItemRevenue> ItemRevenue { get; set; }
    }
}
