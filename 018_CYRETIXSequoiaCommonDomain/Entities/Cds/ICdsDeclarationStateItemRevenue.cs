/*
 * Entity contract for the revenue figures of one item: an item number, a commodity code, the first
 * additional commodity code, and a list of tax detail rows.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationStateItemRevenue : ISequoiaEntity, IUniqueIdentifier
    {
        int Number { get; set; }
        string CommodityCode { get; set; }
        string FirstAdditionalCommodityCode { get; set; }
        IList<ICdsDeclarationStateTaxDetail> TaxDetails { get; set; }
    }
}
