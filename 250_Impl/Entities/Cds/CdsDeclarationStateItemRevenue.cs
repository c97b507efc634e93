/*
 * The revenue for one declaration item. It links an item number and its commodity codes to a list
 * of tax detail entries.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    public class CdsDeclarationStateItemRevenue : ICdsDeclarationStateItemRevenue
    {
        #region ICdsDeclarationStateItemRevenue Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Number is a plain int with default 0. Uniqueness among items is not checked here.
        /// </summary>
        public int Number { get; set; }

        public string CommodityCode { get; set; }

        public string FirstAdditionalCommodityCode { get; set; }

        /// <summary>
        /// TaxDetails stays null until a list is assigned.
        /// </summary>
        public IList<ICdsDeclarationStateTaxDetail> TaxDetails { get; set; }

        #endregion
    }
}
