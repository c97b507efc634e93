/*
 * Records tax totals tied to a declaration: an identifier for the declaration, two deferment
 * strings and totals for VAT, duty and other charges. Each value is stored as set, with no sum or
 * cross-check among the three totals.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class JobCostingCdsTaxDetails : IJobCostingCdsTaxDetails
    {
        #region Implementation of IUniqueIdentifier

        public Guid Id
        {
            get;
            set;
        }

        #endregion

        #region Implementation of ISequoiaEntity

        public ISequoiaEntity Parent
        {
            get;
            set;
        }
        #endregion

        #region Implementation of IJobCostingCdsTaxDetails

        public IEntityIdentifier DeclarationIdentifier
        {
            get;
            set;
        }

        public string FirstDeferment
        {
            get;
            set;
        }

        public string SecondDeferment
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable decimals, so a record with no figures reports 0 for TotalVat, TotalDuty and
        /// TotalOther rather than a missing value.
        /// </summary>
        public decimal TotalVat
        {
            get;
            set;
        }

        public decimal TotalDuty
        {
            get;
            set;
        }

        public decimal TotalOther
        {
            get;
            set;
        }
        #endregion

    }
}
