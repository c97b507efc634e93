/*
 * Entity contract pairing an item number with that item's list of duty and VAT detail rows.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsItemLevelTax : ISequoiaEntity, IUniqueIdentifier
    {
        int ItemNumber { get; set; }
        IList<ICdsMessageDutyVat> TaxDetails { get; set; }
    }
}
