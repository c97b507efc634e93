/*
 * Groups tax data: header-level and item-level tax lists, a single tax status and deferment
 * details.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsTaxDetails : ISequoiaEntity, IUniqueIdentifier
    {
        IList<ICdsHeaderLevelTax> HeaderLevelTax { get; set; }

        IList<ICdsItemLevelTax> ItemLevelTax { get; set; }

        ICdsTaxStatus TaxStatus { get; set; }

        ICdsDefermentDetails DefermentDetails { get; set; }

        /// <summary>
        /// IsPva is a nullable bool, so null is a third state distinct from false.
        /// </summary>
        bool? IsPva { get; set; }
    }
}
