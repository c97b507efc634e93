/*
 * Tax totals for a declaration state, alongside the per-item revenue that makes them up.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    public class CdsDeclarationStateTax : ICdsDeclarationStateTax
    {
        #region ICdsDeclarationStateTax Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// The totals are stored values. Nothing here sums TotalDuty, TotalVat or TotalOther from
        /// ItemRevenue, so they can disagree with it.
        /// </summary>
        public decimal? TotalDuty { get; set; }

        public decimal? TotalVat { get; set; }

        public decimal? TotalOther { get; set; }

        /// <summary>
        /// ItemRevenue is null until a list is assigned.
        /// </summary>
        public IList<ICdsDeclarationStateItemRevenue> ItemRevenue { get; set; }

        #endregion
    }
}
