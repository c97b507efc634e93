/*
 * Describes tax totals for a declaration referenced by IEntityIdentifier, with two deferment
 * strings and non-nullable totals for VAT, duty and other charges.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IJobCostingCdsTaxDetails : ISequoiaEntity, IUniqueIdentifier
    {
        IEntityIdentifier DeclarationIdentifier { get; set; }
        string FirstDeferment { get; set; }
        string SecondDeferment { get; set; }
        decimal TotalVat { get; set; }
        decimal TotalDuty { get; set; }
        decimal TotalOther { get; set; }
    }
}
